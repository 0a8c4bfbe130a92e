using System;
namespace GFWizardBase
{
	/// <summary>
	/// Default value is InteriorPage, the first member.
	/// </summary>
	public enum PageLayout
	{
		InteriorPage,
		ExteriorPage,
		None
	};

	/// <summary>
	/// Controls the Window Close button and Property.allowClose
	/// </summary>
	public enum AllowClose
	{
		/// <summary>
		/// If allowClose Property is false, will prompt with Are you sure you want to Exit?
		/// </summary>
		Ask = 0,

		/// <summary>
		/// Use AllowClose.Ask instead
		/// </summary>
		[Obsolete("Use AllowClose.Ask instead")]
		AskIfNotFinish = 1,

		/// <summary>
		/// allowClose Property will be ignored and application will close
		/// </summary>
		AlwaysAllow = 2 // Allow Close all the time			
	}
}
