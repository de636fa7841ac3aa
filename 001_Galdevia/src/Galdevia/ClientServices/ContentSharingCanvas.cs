/*
 * A WPF canvas that draws a content-sharing view according to the session's activity state. When
 * sharing has started, it draws the latest frame and a cursor. When paused, it draws the frame
 * plus a pause image or text. When stopped, or with no session, it draws a centered message. The
 * frame, cursor position, images and font settings live in one shared RenderingStateSnapshot
 * guarded by m_Lock. OnRender copies that state under the lock, so drawing works on a stable copy
 * while callback threads update positions and queue redraws through the dispatcher.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Galdevia.ClientServices
{
	public class ContentSharingCanvas : Canvas
	{
		#region public methods

		/* 
		 * Resets the rendered image.
		 */
		public void Clear()
		{
			lock (m_Lock)
			{
				// Only the frame is dropped; cursor, images and fonts stay. With no frame,
				// RenderImage draws nothing and RenderOnStarted skips the cursor, because
				// GetImageRect then returns Rect.Empty, whose X and Y are positive infinity.
				m_CurrentRenderingState.m_Image = null;
			}
		}

		/* 
		 * Properties for messages rendering
		 */
		 #region "Message rendering properties"

		public string TextFontFamily
		{
			get { return GetStringValue(TextFontFamilyProperty); }
			set { SetStringValue(TextFontFamilyProperty, value); }
		}

		/// <summary>
		/// Stored as uint but copied into the snapshot as int; a size of 0 falls back to 14 in
		/// GetFormattedText.
		/// </summary>
		public uint TextFontSize
		{
			get { return GetUIntValue(TextFontSizeProperty); }
			set { SetUIntValue(TextFontSizeProperty, value); }
		}
		#endregion


		/* 
		 * Properties for rendering of pause and cursor images
		 */
		#region "Images rendering properties"
		
		public ImageSource PauseImage
		{
			get { return GetImageSourceValue(PauseImageProperty); }
			set { SetImageSourceValue(PauseImageProperty, value); }
		}

		public ImageSource CursorImage
		{
			get { return GetImageSourceValue(CursorImageProperty); }
			set { SetImageSourceValue(CursorImageProperty, value); }
		}
		#endregion

		#endregion

		#region public methods being called by the native core framework 

		/// <summary>
		/// The snapshot is taken before the state switch, so all branches draw from one consistent
		/// copy. Any state outside the three cases draws nothing.
		/// </summary>
		protected override void OnRender(DrawingContext dc)
		{
			RenderingStateSnapshot rsCurrent = null;
			this.GetCurrentRenderingState(ref rsCurrent);
			// Parent must be set here; aliased edge mode on it turns off anti-aliasing of non-text
			// edges in its subtree.
			this.Parent.SetValue(RenderOptions.EdgeModeProperty, EdgeMode.Aliased);
			switch(this.GetSharingActivityState())
			{
				case clientsdk.IContentSharing.etActivityState.ET_STATE_STARTED:
				{
					RenderingStateSnapshot rsStarted = new RenderingStateSnapshot(rsCurrent);
					this.RenderOnStarted(dc, rsStarted);
					break;
				}
				case clientsdk.IContentSharing.etActivityState.ET_STATE_PAUSED:
				{
					RenderingStateSnapshot rsPaused = new RenderingStateSnapshot(rsCurrent);
					this.RenderOnPaused(dc, rsPaused);
					break;
				}
				case clientsdk.IContentSharing.etActivityState.ET_STATE_STOPPED:
				{
					RenderingStateSnapshot rsStopped = new RenderingStateSnapshot(rsCurrent);
					this.RenderOnStopped(dc, rsStopped);
					break;
				}
			}
		}
					
		/// <summary>
		/// May run off the UI thread, so the position is stored under the lock and the redraw is
		/// queued on the dispatcher rather than drawn here.
		/// </summary>
		protected void OnCursorReceived(object sender, ContentSharingCursorEventArgs args)
		{
			Point cursorPosition = args.CursorPosition;
			this.SetCursorPosition(cursorPosition);
			this.RefreshUsingDispatcher();
		}

		/// <summary>
		/// Unsubscribes every stored delegate and drops the session reference. The delegate fields
		/// are cleared even when no session is set.
		/// </summary>
		private void UnregisterContentSharingEventHandlers()
		{
			ContentSharing pContentSharing = this.GetContentSharing();
			if (pContentSharing != null)
			{
				pContentSharing.Started -= this.StartedEventHandler;
				pContentSharing.Ended -= this.EndedEventHandler;
				pContentSharing.Paused -= this.PausedEventHandler;
				pContentSharing.Resumed -= this.ResumedEventHandler;
				pContentSharing.CursorReceived -= this.CursorReceivedEventHandler;
				pContentSharing.EndSucceeded -= this.EndSucceededEventHandler;
				pContentSharing.SharingFrameReceived -= this.SharingFrameReceivedEventHandler;
				this.ResetContentSharing();
			}
			this.StartedEventHandler = null;
			this.EndedEventHandler = null;
			this.PausedEventHandler = null;
			this.ResumedEventHandler = null;
			this.CursorReceivedEventHandler = null;
			this.EndSucceededEventHandler = null;
			this.SharingFrameReceivedEventHandler = null;
		}

		#endregion

		#region auxiliary methods

		/// <summary>
		/// BeginInvoke returns at once; InvalidateVisual later runs on the canvas's dispatcher
		/// thread and leads to a new OnRender.
		/// </summary>
		private void RefreshUsingDispatcher()
		{
			Object[] osParameters = new object[] {};
			Dispatcher.BeginInvoke((Action)InvalidateVisual, osParameters);
			GC.KeepAlive(this);
		}

		private void ClearUsingDispatcher()
		{
			Object[] osParameters = new object[] {};
			Dispatcher.BeginInvoke((Action)Clear, osParameters);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// The session reference is read under the lock, but GetState is called outside it. A
		/// missing session reads as stopped.
		/// </summary>
		private clientsdk.IContentSharing.etActivityState GetSharingActivityState()
		{
			ContentSharing pContentSharing = this.GetContentSharing();
			if (pContentSharing != null)
			{
				clientsdk.IContentSharing.etActivityState state = pContentSharing.GetState();
				GC.KeepAlive(this);
				return state;
			}

			GC.KeepAlive(this);
			return clientsdk.IContentSharing.etActivityState.ET_STATE_STOPPED;
		}

		/// <summary>
		/// A renderer id of 0 means not connected; any nonzero id means connected.
		/// </summary>
		private bool IsContentSharingConnected()
		{
			return ((GetRendererId() != 0) ? true: false);
		}

		#endregion

		#region render methods definitions

		private void RenderOnStopped(DrawingContext dc, RenderingStateSnapshot renderingState)
		{
			// Draws the canvas Background first, so the message sits on top of it.
			base.OnRender(dc);
			FormattedText formattedText = this.GetFormattedText(renderingState.m_sTextFontFamily, renderingState.m_nTextFontSize, "Content sharing inactive.");
			double width = this.ActualWidth * 0.5;
			// Centers horizontally with a fixed 7-unit lift. For a 400x300 canvas and a 120-wide
			// text, the text is drawn at (140, 143).
			Point textPosition = new Point(width - (formattedText.WidthIncludingTrailingWhitespace * 0.5), this.ActualHeight * 0.5 - 7);
			dc.DrawText(formattedText, textPosition);
			GC.KeepAlive(this);
		}

		private void RenderOnPaused(DrawingContext dc, RenderingStateSnapshot renderingState)
		{
			RenderingStateSnapshot rs_image = new RenderingStateSnapshot(renderingState);
			this.RenderImage(dc, rs_image);
			
			ImageSource imgPause = renderingState.m_PauseImage;
			if (imgPause != null)
			{
				Rect pauseRect = new Rect();
				// Width and height are clamped to the canvas separately, so an oversized pause
				// image can lose its aspect ratio.
				pauseRect.Width = ((imgPause.Width < this.ActualWidth) ? imgPause.Width : this.ActualWidth);
				pauseRect.Height = ((imgPause.Height < this.ActualHeight) ? imgPause.Height : this.ActualHeight);
				// Centers the image with rounding up. For a 401x300 canvas and a 64x64 image, the
				// image is drawn at (169, 118).
				pauseRect.X = Math.Ceiling(this.ActualWidth * 0.5) - Math.Ceiling(pauseRect.Width * 0.5);
				pauseRect.Y = Math.Ceiling(this.ActualHeight * 0.5) - Math.Ceiling(pauseRect.Height * 0.5);

				dc.DrawImage(imgPause, pauseRect);
			}
			else
			{
				FormattedText formattedText = this.GetFormattedText(renderingState.m_sTextFontFamily, renderingState.m_nTextFontSize, "Content sharing paused.");
				double width = this.ActualWidth * 0.5;
				Point textPosition = new Point(width - (formattedText.WidthIncludingTrailingWhitespace * 0.5), this.ActualHeight * 0.5 - 7);
				dc.DrawText(formattedText, textPosition);
			}
			GC.KeepAlive(this);
		}

		private void RenderOnStarted(DrawingContext dc, RenderingStateSnapshot renderingState)
		{
			RenderingStateSnapshot rs_image = new RenderingStateSnapshot(renderingState);
			this.RenderImage(dc, rs_image);

			if (renderingState.m_CursorImage != null)
			{
				ImageSource imgCursor = renderingState.m_CursorImage;
				Point cursorPosition = renderingState.m_CursorPosition;
				Rect imageRect = ContentSharingCanvas.GetImageRect(renderingState.m_Image);
				// The cursor is drawn only when its position lies inside the frame, with edges
				// included. The default position (-1, -1) fails this test, so no cursor is drawn
				// until one arrives.
				if (cursorPosition.X >= imageRect.X && cursorPosition.Y >= imageRect.Y &&
				    cursorPosition.X <= (imageRect.X + imageRect.Width) && cursorPosition.Y <= (imageRect.Y + imageRect.Height))
				{
					// Adds the offset of a centered frame. On an 800-wide canvas with a 640-wide
					// frame, x is 400 - 320 = 80, so a cursor at X 10 is drawn at 90. When the
					// canvas is laid out at the frame size, the offset is 0.
					double y = Math.Ceiling(this.ActualHeight * 0.5) - Math.Ceiling(imageRect.Height * 0.5);
					double x = Math.Ceiling(this.ActualWidth * 0.5) - Math.Ceiling(imageRect.Width * 0.5);
					// The cursor image's top-left corner sits at the cursor point, drawn at the
					// image's own size.
					Rect cursorRect = new Rect(cursorPosition.X + x, cursorPosition.Y + y, imgCursor.Width, imgCursor.Height);
					dc.DrawImage(imgCursor, cursorRect);
				}
			}
			GC.KeepAlive(this);
		}

		private void RenderImage(DrawingContext dc, RenderingStateSnapshot renderingState)
		{
			WriteableBitmap image = renderingState.m_Image;
			if (image != null)
			{
				// The frame is drawn at the origin at its own size. The canvas is sized to match,
				// which triggers another layout pass when the frame size changes.
				Rect rect = new Rect(0, 0, image.Width, image.Height);
				this.MaxWidth = rect.Width;
				this.MaxHeight = rect.Height;
				this.Width = rect.Width;
				this.Height = rect.Height;
			
				// Guidelines on both edges snap the frame's borders to device pixels, so the
				// bitmap is not blurred across pixel boundaries.
				GuidelineSet guidelines = new GuidelineSet();
				guidelines.GuidelinesX.Add(rect.X);
				guidelines.GuidelinesX.Add(rect.Width);
				guidelines.GuidelinesY.Add(rect.Y);
				guidelines.GuidelinesY.Add(rect.Height);
				dc.PushGuidelineSet(guidelines);
				dc.DrawImage(image, rect);
				dc.Pop();
				GC.KeepAlive(this);
			}
		}

		#endregion

		#region private auxiliary methods

		private FormattedText GetFormattedText(string sFontName, int nFontSize, string sText)
		{
			// A size of 0, or a negative value from casting a uint above int.MaxValue, becomes 14.
			if (nFontSize <= 0)
			{
				nFontSize = ContentSharingCanvas.nDefaultFontSize;
			}

			FontStretch fontStretch = FontStretches.Normal;
			FontWeight fontWeight = FontWeights.Medium;
			FontStyle textStyle = FontStyles.Normal;
			Typeface typeface = new Typeface(new FontFamily(sFontName), textStyle, fontWeight, fontStretch);
			DpiScale dpi = VisualTreeHelper.GetDpi(this);
			// The text is black, medium weight and left-to-right, in the current UI culture, and
			// is scaled by this canvas's DPI.
			FormattedText formattedText = new FormattedText(sText, System.Globalization.CultureInfo.CurrentUICulture, FlowDirection.LeftToRight, typeface, (double)nFontSize, Brushes.Black, dpi.PixelsPerDip);
			GC.KeepAlive(this);
			return formattedText;
		}

		private static Rect GetImageRect(ImageSource image)
		{
			if (image != null)
			{
				Rect rect = new Rect(0, 0, image.Width, image.Height);
				return rect;
			}
			// Rect.Empty makes every containment test in RenderOnStarted fail.
			return Rect.Empty;
		}
		private ContentSharing GetContentSharing()
		{
			lock(this.m_Lock)
			{
				GC.KeepAlive(this);
				return this.m_pContentSharing;
			}
		}

		/// <summary>
		/// Copies the dependency-property values into the shared state, then returns a copy. The
		/// frame and cursor position come from the shared state as set elsewhere. Each property
		/// getter locks m_Lock again, which is allowed because Monitor locks are reentrant on the
		/// same thread.
		/// </summary>
		private void GetCurrentRenderingState(ref RenderingStateSnapshot current)
		{
			lock(this.m_Lock)
			{
				this.m_CurrentRenderingState.m_CursorImage = this.CursorImage;
				this.m_CurrentRenderingState.m_PauseImage = this.PauseImage;
				this.m_CurrentRenderingState.m_sTextFontFamily = this.TextFontFamily;
				this.m_CurrentRenderingState.m_nTextFontSize = (int)this.TextFontSize;

				current = new RenderingStateSnapshot(this.m_CurrentRenderingState);
			}
		}
		private uint GetRendererId()
		{
			lock(this.m_Lock)
			{
				GC.KeepAlive(this);
				return this.m_nRendererId;
			}
		}

		private void ResetContentSharing()
		{
			lock(this.m_Lock)
			{
				this.m_pContentSharing = null;
			}
		}

		private void SetCursorPosition(Point position)
		{
			lock(this.m_Lock)
			{
				this.m_CurrentRenderingState.m_CursorPosition = position;
			}
		}

		private void SetRendererId(uint nRendererId)
		{
			lock(this.m_Lock)
			{
				this.m_nRendererId = nRendererId;
			}
		}

		#endregion

		#region lock member access helpers (member[WRITE/READ], if needed)

		/* 
			* We need to make sure the access to the resources shared between the rendering thread and
			* any other callback thread is atomic.
			*/

		// Begin of 'uint members':
		
		private uint GetUIntValue(DependencyProperty dp)
		{
			lock(this.m_Lock)
			{
				GC.KeepAlive(this);
				// Unboxes directly to uint; this works because the property is registered with
				// type uint.
				return (uint)this.GetValue(dp);
			}
		}
		// End of 'uint members'

		// Begin of 'string members':
		
		private string GetStringValue(DependencyProperty dp)
		{
			lock(this.m_Lock)
			{
				GC.KeepAlive(this);
				return (string)this.GetValue(dp);
			}
		}
		// End of 'string members'
		
		// Begin of 'ImageSource members':
		
		private ImageSource GetImageSourceValue(DependencyProperty dp)
		{
			lock(this.m_Lock)
			{
				GC.KeepAlive(this);
				return (ImageSource)this.GetValue(dp);
			}
		}
		// End of 'ImageSource members'
		
		// Begin of 'uint members':
		
		private void SetUIntValue(DependencyProperty dp, uint value)
		{
			lock(this.m_Lock)
			{
				this.SetValue(dp, value);
			}
		}
		// End of 'uint members'
		
		// Begin of 'string members':
		
		private void SetStringValue(DependencyProperty dp, string value)
		{
			lock(this.m_Lock)
			{
				this.SetValue(dp, value);
			}
		}
		// End of 'string members'
		
		// Begin of 'ImageSource members':
		
		private void SetImageSourceValue(DependencyProperty dp, ImageSource value)
		{
			lock(this.m_Lock)
			{
				this.SetValue(dp, value);
			}
		}
		// End of 'ImageSource members'

		#endregion

		#region private methods related to event handlers

		private System.EventHandler<ContentSharingEventArgs> StartedEventHandler;
		private System.EventHandler EndedEventHandler;
		private System.EventHandler EndSucceededEventHandler;
		private System.EventHandler PausedEventHandler;
		private System.EventHandler ResumedEventHandler;
		private System.EventHandler<ContentSharingCursorEventArgs> CursorReceivedEventHandler;
		private System.EventHandler<ContentSharingFrameEventArgs> SharingFrameReceivedEventHandler;

		#endregion

		#region private data members

		/// <summary>
		/// Holds everything one render pass needs. The copy constructor copies field by field, so
		/// images are shared between copies rather than duplicated.
		/// </summary>
		private class RenderingStateSnapshot
		{
			public ImageSource m_CursorImage;
			public Point m_CursorPosition;
			public WriteableBitmap m_Image;
			public int m_nTextFontSize;
			public ImageSource m_PauseImage;
			public string m_sTextFontFamily;
			public RenderingStateSnapshot(RenderingStateSnapshot rhs)
			{
				this.m_nTextFontSize = rhs.m_nTextFontSize;
				this.m_sTextFontFamily = rhs.m_sTextFontFamily;
				this.m_PauseImage = rhs.m_PauseImage;
				this.m_CursorImage = rhs.m_CursorImage;
				this.m_CursorPosition = rhs.m_CursorPosition;
				this.m_Image = rhs.m_Image;
			}
			public RenderingStateSnapshot()
			{
				// (-1, -1) lies outside any frame rectangle, so no cursor is drawn before the
				// first position arrives.
				this.m_CursorPosition = new Point(-1, -1);
			}
		}

		/// <summary>
		/// Used both as the registered default for TextFontSize and as the fallback for
		/// non-positive sizes.
		/// </summary>
		private static readonly int nDefaultFontSize = 14;
		private static readonly DependencyProperty PauseImageProperty = DependencyProperty.Register("PauseImage", typeof(ImageSource), typeof(ContentSharingCanvas), new PropertyMetadata());
		private static readonly DependencyProperty CursorImageProperty = DependencyProperty.Register("CursorImage", typeof(ImageSource), typeof(ContentSharingCanvas), new PropertyMetadata());
		/// <summary>
		/// Inherits lets an ancestor element set the font family and size for this canvas.
		/// </summary>
		private static readonly DependencyProperty TextFontFamilyProperty = DependencyProperty.Register("TextFontFamily", typeof(string), typeof(ContentSharingCanvas), new FrameworkPropertyMetadata("Segoe UI", FrameworkPropertyMetadataOptions.Inherits));
		private static readonly DependencyProperty TextFontSizeProperty = DependencyProperty.Register("TextFontSize", typeof(uint), typeof(ContentSharingCanvas), new FrameworkPropertyMetadata((uint)ContentSharingCanvas.nDefaultFontSize, FrameworkPropertyMetadataOptions.Inherits));
		/// <summary>
		/// Guards the shared state, session reference, renderer id and property access between the
		/// render thread and callback threads.
		/// </summary>
		private object m_Lock;
		/// <summary>
		/// The only instance of the shared state. Its fields are changed only under m_Lock and are
		/// read by copying.
		/// </summary>
		private readonly RenderingStateSnapshot m_CurrentRenderingState = new ContentSharingCanvas.RenderingStateSnapshot();
		private uint m_nRendererId;
		private ContentSharing m_pContentSharing;
		
		#endregion
	}
}
