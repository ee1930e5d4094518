/*
 * Internal form contract, extending ITpsForm, for editing a child control's value through a
 * property descriptor or a numeric pad, reading the result through Value, and showing messages.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace DRAVEVIO.Robotics.Tps.Windows.Forms
{
	/// <summary>
  /// Summary description for IEditValueServiceProvider.
  /// </summary>
	internal interface IEditValueServiceProvider : ITpsForm
	{
		void EditValue(Control childControl, PropertyDescriptor propertyDescriptor);
  		
		void EditNumPad(Control childControl, decimal value);
		
		object Value
		{
			get;
		}
		
		void ShowMessage(Control childControl, string message);
	}
}
