// Stand-in for the platform's named semaphores (not in the repository). Nothing in this repository opens one,
// so the path is only kept and closing has nothing to release.
namespace VCLib
{
    public static class Semaphore
    {
        private static string semaphorePath = "Local\\";

        public static void SetSemaphorePath(bool global)
        {
            semaphorePath = global ? "Global\\" : "Local\\";
        }

        public static void CloseSemaphores()
        {
        }
    }
}
