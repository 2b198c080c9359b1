// Stand-in: the sign-in of Lormebex is not rebuilt here. The signed-in doctor
// is the account the program runs under, and Podpis is its name.
namespace Lormebex
{
	public class User
	{
		public static readonly User Current = new User();
		public string Podpis = System.Environment.UserName;
	}
}
