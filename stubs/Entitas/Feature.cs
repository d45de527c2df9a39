// Stand-in for Entitas' generated Feature class (a named Systems list, global namespace); not the real library.
public class Feature : Entitas.Systems
{
    public Feature() { }
    public Feature(string name) { }
}
