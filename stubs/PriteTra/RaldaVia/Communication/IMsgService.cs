// Stand-in for the platform (not in the repository): the service that takes messages (commands) from the
// communication layer; the schemas implement it.
namespace RaldaVia.Communication
{
    public interface IMsgService
    {
    }
}
