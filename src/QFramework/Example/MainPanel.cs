using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using QFramework;

namespace QFramework.Example
{
	/// <summary>
	/// Start menu: its start button enters the first game scene.
	/// </summary>
	public class MainPanel : UIPanel
	{
		public const string NAME = "MainPanel";

		[SerializeField]
		public Button StartBtn;

		protected override void ClearUIComponents()
		{
			StartBtn = null;
			mUIData = null;
		}

		protected override void OnInit(IUIData uiData)
		{
			mUIData = uiData as MainPanelData ?? new MainPanelData();
			StartBtn.onClick.AddListener(() =>
			{
				SceneManager.LoadScene(1);
			});
		}

		protected override void OnOpen(IUIData uiData)
		{
		}

		protected override void OnShow()
		{
		}

		protected override void OnHide()
		{
		}

		protected override void OnClose()
		{
		}
	}
}
