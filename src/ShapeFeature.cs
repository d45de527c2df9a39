using UnityEngine;

public class ShapeFeature : Feature
{
    public ShapeFeature(Contexts contexts) : base()
    {
        // Systems execute in this order.
        Add(new CompleteShapeSystem(contexts));
        Add(new IncreaseTutorialStepOnFoldSystem(contexts));
        Add(new FoldShapeSystem(contexts));
    }
}
