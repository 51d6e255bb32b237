// Stand-in for the platform (not in the repository): more of a process: reading a parameter of a type.
namespace VCLib.Common
{
    public partial class Process
    {
        /// <summary>The parameter's value when it is set and of the type.</summary>
        public bool TryGetParameterValue<T>(string name, out T value)
        {
            if (parameters.TryGetValue(name, out var raw) && raw is T typed)
            {
                value = typed;
                return true;
            }
            value = default(T);
            return false;
        }
    }
}
