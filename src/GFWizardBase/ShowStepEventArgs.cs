using System;

namespace GFWizardBase
{
	/// <summary>
	/// Arguments of the ShowStepEventHandler delegate.
	/// </summary>
	public class ShowStepEventArgs : EventArgs
	{
	}
}
