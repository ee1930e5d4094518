/*
 * Internal contract for a control that holds a StateObjectsCollection, selects a state by index or
 * by value, has an UndefinedState, and can allow multiple states.
 */
using System.Windows.Forms;

using DRAVEVIO.Robotics.Tps.Resources;

namespace DRAVEVIO.Robotics.Tps.Windows.Forms
{
  /// <summary>
  /// Summary description for StatesBinding.
  /// </summary>
  internal interface IStatesSupport
  {
    StateObjectsCollection States
    { get; }

    StateObject UndefinedState
    { get; set; }

    int SelectedStateIndex
    { get; set; }
		
		object SelectedStateValue
		{ get; set; }

    bool AllowMultipleStates
    { get; set; }
  }
}
