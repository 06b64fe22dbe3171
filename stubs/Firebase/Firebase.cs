// Stand-in for the Firebase SDK, which is not here: its dependencies are always found available.
using System.Threading.Tasks;

namespace Firebase
{
	public enum DependencyStatus
	{
		Available, UnavailableDisabled, UnavailableMissing, UnavailableOther
	}

	public sealed class FirebaseApp
	{
		public static Task<DependencyStatus> CheckAndFixDependenciesAsync()
		{
			return Task.FromResult(DependencyStatus.Available);
		}
	}
}
