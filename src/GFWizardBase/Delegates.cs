namespace GFWizardBase
{
	/// <summary>
	/// This delegate is used for the Before and After events.
	/// </summary>
	public delegate void ShowStepEventHandler(object sender, ShowStepEventArgs e);

	/// <summary>
	/// This delegate is used for an event when the wizard is resized or moved on the screen.
	/// </summary>
	public delegate void BeforeResizeWindowHandler();
	/// <summary>
	/// Pairs with BeforeResizeWindowHandler; neither takes arguments, so no size or position is
	/// passed.
	/// </summary>
	public delegate void AfterResizeWindowHandler();
}
