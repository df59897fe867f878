/*
 * Empty data type for the main panel.
 */
using QFramework;

namespace QFramework.Example
{
	public class MainPanelData : UIPanelData
	{
		
	}
}
