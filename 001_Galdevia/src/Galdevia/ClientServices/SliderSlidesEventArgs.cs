/*
 * Event data carrying a read-only collection of slider slides, set once through an internal
 * constructor and exposed unchanged.
 */
namespace Galdevia.ClientServices
{

	public class SliderSlidesEventArgs : System.EventArgs
	{
		private System.Collections.ObjectModel.ReadOnlyCollection<SliderSlide> m_Slides;

		public System.Collections.ObjectModel.ReadOnlyCollection<SliderSlide> Slides
		{
			get
			{
				return m_Slides;
			}
		}

		/// <summary>
		/// The collection is stored as passed, with no null check, so Slides returns whatever the
		/// caller supplied.
		/// </summary>
		internal SliderSlidesEventArgs( System.Collections.ObjectModel.ReadOnlyCollection<SliderSlide> slides )
		{
			m_Slides = slides;
		}
	}
}
