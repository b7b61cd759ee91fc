public sealed class Tm2elf
{
	/// <summary>
	/// Runs once per AppDomain, before the first use of Tm2elf, so the shared global state is set
	/// up before any access.
	/// </summary>
	static Tm2elf()
	{
		q.Globals.ia();
	}
}
