// The prize cabinet: a sell button with its count for each prize and colour on both tables, the
// sell confirmation, the arrows between the tables and the close button.
using UnityEngine;

namespace Host
{
	/// <summary>
	/// Builds the prize cabinet with its two tables of sell buttons and the scroll arrows that move
	/// between them.
	/// </summary>
	public static class PrizeCabinetScene
	{
		/// <summary>
		/// Builds the root and the holder, wires the confirm dialog, creates the sixty sell buttons
		/// and their count labels, then adds the arrows, the close button and finally the load
		/// script.
		/// </summary>
		public static void Build()
		{
			GameObject root = new GameObject("PrizeCabinet");
			SceneKit.LoadingView(root);
			SceneKit.Audio(root);
			pUIPrizeCabinetReferences refs = SceneKit.Holder<pUIPrizeCabinetReferences>(root, "UIPrizeCabinetReferences");
			refs.confirmText.transform.parent = refs.confirmDialog.transform;
			SceneKit.Button<eConfirmSell>(refs.confirmDialog, "ConfirmSell");
			SceneKit.Button<eConfirmCancel>(refs.confirmDialog, "ConfirmCancel");
			SceneKit.Button<eDialogClick>(refs.confirmDialog, "Yes").type = eDialogClick.Type.Yes;
			SceneKit.Button<eDialogClick>(refs.confirmDialog, "No").type = eDialogClick.Type.No;
			refs.dragCamera.transform.localPosition = new Vector3(0, 1956.31f, 0);

			GameObject scroll = SceneKit.Child(root, "HorizontalScroll");
			scroll.AddComponent<TweenPosition>().enabled = false;
			GameObject backgrounds = SceneKit.Child(root, "HorizontalScrollBgs");
			backgrounds.AddComponent<TweenPosition>().enabled = false;
			// Sixty labels: 2 tables × 10 prizes × 3 colours.
			refs.countLabels = new UILabel[60];
			string[] tables = { "OceanTable", "JungleTable" };
			for (int table = 0; table < 2; table++)
			{
				GameObject page = SceneKit.Child(scroll, tables[table]);
				// The second table sits 730 units to the right of the first.
				page.transform.localPosition = new Vector3(730 * table, 0, 0);
				for (int prize = 1; prize <= 10; prize++)
					for (int color = 0; color < 3; color++)
					{
						// Names combine table, prize and colour, e.g. table 1, prize 4, colour 2
						// gives "Sell1_4_2".
						eSellPrizeBtn sell = SceneKit.Button<eSellPrizeBtn>(page, "Sell" + table + "_" + prize + "_" + color);
						// Colours form columns 100 apart, and prizes form rows 80 apart going
						// down.
						sell.transform.localPosition = new Vector3(100 * color, -80 * prize, 0);
						sell.tableId = table;
						sell.prizeId = prize;
						sell.colorId = color;
						// The label index is (table × 10 + prize − 1) × 3 + colour. Table 1, prize
						// 4, colour 2 gives (10 + 3) × 3 + 2 = 41; the indices run from 0 up to
						// 59.
						refs.countLabels[(table * 10 + prize - 1) * 3 + color] = SceneKit.Label(sell.gameObject, "count");
					}
			}

			ePrizeCabinateScroll left = Arrow(root, "ScrollLeft", ScrollDirectiion.Left, scroll, backgrounds, refs.dragCamera);
			ePrizeCabinateScroll right = Arrow(root, "ScrollRight", ScrollDirectiion.Right, scroll, backgrounds, refs.dragCamera);
			// Both arrows are created before this loop because each one holds references to both
			// buttons.
			foreach (ePrizeCabinateScroll arrow in new[] { left, right })
			{
				arrow.leftButton = left.gameObject;
				arrow.rightButton = right.gameObject;
			}
			SceneKit.Button<ePCCloseClicked>(root, "CloseCabinet");
			root.AddComponent<ePCSceneLoad>();
		}

		/// <summary>
		/// Gives the arrow its image button, icon, direction, and the scroll, background and camera
		/// objects it moves.
		/// </summary>
		static ePrizeCabinateScroll Arrow(GameObject root, string name, ScrollDirectiion direction, GameObject scroll, GameObject backgrounds, GameObject dragCamera)
		{
			ePrizeCabinateScroll arrow = SceneKit.Button<ePrizeCabinateScroll>(root, name);
			arrow.gameObject.AddComponent<UIImageButton>();
			SceneKit.Add<UISprite>(arrow.gameObject, "icon");
			arrow.Direction = direction;
			arrow.horizontalScroll = scroll;
			arrow.horizontalScrollBgs = backgrounds;
			arrow.dragCamera = dragCamera;
			return arrow;
		}
	}
}
