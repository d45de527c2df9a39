using UnityEngine.Purchasing;

/// <summary>
/// A product sold in the store; Activate grants what it gives once it is bought or found owned.
/// </summary>
public interface IIapProduct
{
    string Id { get; }
    ProductType Type { get; }

    void Activate();
}
