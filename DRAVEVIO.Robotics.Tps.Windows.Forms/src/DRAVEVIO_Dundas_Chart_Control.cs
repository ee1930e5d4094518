/*
 * Declares the public option enums for plots, legends, axes, labels, bar values and sorting, plus
 * an internal AxisPlacement. Each starts at an explicit 0, so an unset field of any of these types
 * holds its first member.
 */
using System;
using System.Windows.Forms;

using DRAVEVIO.Robotics;
using DRAVEVIO.Robotics.Tps.Resources;

namespace DRAVEVIO.Robotics.Tps.Windows.Forms
{
	public enum LegendPlacement
	{
		Bottom = 0,
		Right,
		Left
	}

	public enum LegendSymbol
	{
		Circle = 0,
		Square
	}

	public enum LineStyle
	{
		Sink = 0,
		Project,
		SingleLine,
		DoubleLine,
		OnlyTopLine,
		None
	}

	public enum ContentAlignmentDRAVEVIO
	{
		MiddleCenter = 0,
		MiddleLeft
	}

	public enum LabelFormat
	{
		Default = 0,
		DateTime,
		Custom
	}

	public enum BarValuePlacement
	{
		None = 0,
		Left,
		Right,
		Top,
		Bottom,
		Center,
		BarEnd
	}

	public enum AxisType
	{
		Normal = 0,
		Inverted,
		Log
	}

	internal enum AxisPlacement
	{
		Left = 0,
		Right
	}

	public enum Symbol
	{
		Circle = 0,
		Square,
		Diamond,
		Triangle,
		InvertedTriangle,
		Custom
	}

	public enum PlotType
	{
		Line = 0,
		Bar,
		Symbols,
		LineAndSymbols,
		Area
	}

	/// <summary>
	/// An unset SortOrder is Ascending (0), not None, because None has the value 2.
	/// </summary>
	public enum SortOrder
	{
		Ascending = 0,
		Descending,
		None
	}
}
