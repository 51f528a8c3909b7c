// Stand-in for the game server's load hook: the host calls OnLoad of every registered mod class before it serves.
namespace SPTarkov.Server.Core.DI;

public interface IOnLoad
{
    Task OnLoad();
}
