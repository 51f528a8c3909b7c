// Stand-in for the game server's DI annotations: the host registers classes marked with them.
namespace SPTarkov.DI.Annotations;

public enum InjectionType
{
    Singleton,
    Scoped,
    Transient
}

[AttributeUsage(AttributeTargets.Class)]
public class InjectableAttribute(InjectionType injectionType = InjectionType.Scoped, int typePriority = int.MaxValue) : Attribute
{
    public InjectionType InjectionType { get; } = injectionType;
    public int TypePriority { get; } = typePriority;
}
