namespace DRAVEVIO.Robotics.Tps.Windows.Forms
{
	/// <summary>
	/// Summary description for EnumsDRAVEVIO.
	/// </summary>
	public enum VerAlign
	{
		/// <summary>
		/// Top is 0, so a new value of this type is Top.
		/// </summary>
		Top = 0,
		Center,
		Bottom
	}

	public enum HorAlign
	{
		/// <summary>
		/// Left is 0, so a new value of this type is Left.
		/// </summary>
		Left = 0,
		Center,
		Right
	}
}
