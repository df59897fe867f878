/*
 * Score panel from the UI framework. It shows the current and best scores and forwards its button
 * to the scene controller's GameAction.
 */
using UnityEngine;
using UnityEngine.UI;
using QFramework;

#pragma warning disable 414

// Generate Id:0df109ee-a97b-4c28-af20-2ea35544f8c9
namespace QFramework.Example
{
	public class GameUIData : UIPanelData
	{
		
	}

	public class GameUI : UIPanel
	{
		public const string NAME = "GameUI";

		[SerializeField]
		public Text Score;

		[SerializeField]
		public Button GameBtn;

		[SerializeField]
		public Text MaxScore;

		private GameUIData mPrivateData;

		public GameUIData Data
		{
			get { return mData; }
		}

		private GameUIData mData
		{
			// The data object is created on first read, so Data is never null.
			get { return mPrivateData ?? (mPrivateData = new GameUIData()); }
			set
			{
				// The setter also updates the base class's mUIData, keeping both references in
				// sync.
				mUIData = value;
				mPrivateData = value;
			}
		}

		protected override void ClearUIComponents()
		{
			Score = null;
			GameBtn = null;
			MaxScore = null;
			mData = null;
		}

		protected override void OnInit(IUIData uiData)
		{
			mData = uiData as GameUIData ?? new GameUIData();
			GameBtn.onClick.AddListener(() =>
			{
				// The controller must sit on an object named "Main", or the lookup fails on click.
				GameObject.Find("Main").GetComponent<global::BaseMain>().GameAction();
			});
		}

		public void SetScore(int num)
		{
			Score.text = num.ToString();
		}

		public int GetScore()
		{
			// The score is read back from the displayed text, not from a stored field.
			return Score.text.ToInt(0);
		}

		public void SetMax(int num)
		{
			// The best score is always shown with a "Max:" prefix.
			MaxScore.text = "Max:" + num.ToString();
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
