using Evvitec;
using OpenTK;

namespace Evvitec.Video
{
	public class StaticCardLine : SceneGraphObject
	{
		float mHeight;

		float mWidth;

		float mTotalHeightOfAllWords;
		public float LineHeight {
			get {
				return mHeight;
			}
			set {
				mHeight = value;
			}
		}
		public float LineWidth {
			get {
				return mWidth;
			}
			set {
				mWidth = value;
			}
		}


		public StaticCardLine ():base()
		{
			
		}

		// adds the word to the card, width of card increases, height of card is changed if the new word's height is longer than any other words
		public void AddWord (StaticCardWord staticCardWord) {
			mTotalHeightOfAllWords += staticCardWord.Height;
			Children.Add (staticCardWord.WordObject);
			staticCardWord.WordObject.Move (new OpenTK.Vector3 (LineWidth, 0, 0));
			if (LineHeight < staticCardWord.Height) {
				LineHeight = staticCardWord.Height;
			}
			LineWidth += staticCardWord.Width;
		}

		// arranges all the words so that pivot is around the center
		public void ArrangeWords () {
			for (int i = 0; i < Children.Count; i++) {
				Children [i].Move (new OpenTK.Vector3(-LineWidth/2, 0, 0));
			}

		}

	}
}
