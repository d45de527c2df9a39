/// <summary>
/// The listeners one entity registers for any Progress being added.
/// </summary>
public sealed class AnyProgressListenerComponent : Entitas.IComponent {
    public System.Collections.Generic.List<IAnyProgressListener> value;
}
