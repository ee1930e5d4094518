namespace DRAVEVIO.Robotics.Tps.Windows.Forms
{
	/// <summary>
	/// Interface to suspend and resume a control's binding.
	/// </summary>
  internal interface ISuspendable
  {
    /// <summary>
    /// Suspends the control's binding.
    /// </summary>
    void SuspendBinding();
		
		/// <summary>
    /// Resumes the control's binding.
    /// </summary>
		void ResumeBinding();
  }
}
