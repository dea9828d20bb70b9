using System;

namespace TheaterPrj.GlobalStrings
{
	/// <summary>
	/// Zeilen der sechssprachigen Texttabellen (gelesen mit User_Language - 1)
	/// </summary>
	[CLSCompliantAttribute(true)]
	public enum C_Languages
	{
		german = 0, english = 1, spanish = 2, portuguese = 3, italian = 4, french = 5
	}
}
