/*
 * Shows promo HTML from an asynchronous web service in an embedded browser, and lets the user step
 * through promos by position or hide the panel. The public LoadPromo starts the first request, and
 * the arrow buttons request the next or previous position. Both completion handlers store the
 * position the service reports in _promoPos and load any non-empty result into the browser.
 * DocumentCompleted then fits the control's height to the page and shows it. Under Mono, the
 * constructor skips InitializeComponent and the public LoadPromo does nothing.
 */
using System;
using System.Windows.Forms;
using TorbeRo.Explorer.Console.WebService;
using Localization;

namespace TorbeRo.Explorer.Console.Controls
{
	public partial class PromoControl : UserControl
	{
		private int _promoPos;
		private Promo _promo;
		private bool _htmlLoading;

		/// <summary>
		/// Creates the client on first use and subscribes both completion handlers then, so later
		/// loads reuse it without adding handlers again.
		/// </summary>
		private Promo GetPromoWebService()
		{
			if (_promo == null)
			{
				_promo = new Promo();
				_promo.GetPromoLineTextCompleted += 
					WSGetPromoLineTextCompleted;
				_promo.GetPromoLineTextByPositionCompleted +=
					WSGetPromoLineTextByPositionCompleted;
			}
			return _promo;
		}

		public PromoControl()
		{
			if (LicenseManager2<ProductLicense>.IsMono())
			{
				return;
			}
			InitializeComponent();
		}

		public void LoadPromo()
		{
			if (LicenseManager2<ProductLicense>.IsMono())
			{
				return;
			}
			ErrorLogger.Info(StringTable.LoadingPromoViaWebService());
			
			GetPromoWebService().GetPromoLineTextAsync();
		}

		private void LoadPromo(int pos)
		{
			ErrorLogger.Info(StringTable.LoadingPromoByPosition(), pos);
			
			GetPromoWebService().GetPromoLineTextByPositionAsync(pos);
		}

		private void AdjustSize()
		{
			if (webBrowser.Document == null)
			{
				return;
			}

			if (webBrowser.Document.Body == null)
			{
				return;
			}

			var body = webBrowser.Document.Body.ScrollRectangle;
			// Nothing to resize when the height already matches the page body, e.g. both 60.
			if (Height == body.Height)
			{
				return;
			}

			// Raised while heights change, so the SizeChanged that this raises does not call
			// AdjustSize again.
			_htmlLoading = true;

			webBrowser.Height = btnClose.Height = btnLeft.Height =
				btnRight.Height = body.Height;
			Height = body.Height;
			Refresh();

			_htmlLoading = false;
		}

		private void WSGetPromoLineTextCompleted(
			object sender,
			GetPromoLineTextCompletedEventArgs e)
		{
			if (e.Cancelled)
			{
				ErrorLogger.Warn(StringTable.GetPromoLineCancelled());
				return;
			}

			if (e.Error != null)
			{
				ErrorLogger.Warn(StringTable.WSGetPromoLineTextFailed(), e.Error);
				return;
			}

			// The position the service returns replaces the local one, so the arrows step from
			// where the service says it is.
			_promoPos = e.pos;
			ErrorLogger.Info(StringTable.GetPromoLinePos(), _promoPos);

			var res = e.Result;

			// A null or empty result keeps the page already shown.
			if (string.IsNullOrEmpty(res))
			{
				ErrorLogger.Warn(StringTable.GetPromoLineNoUpdate());
				return;
			}

			// Loading the text raises DocumentCompleted, which resizes and shows the control.
			webBrowser.DocumentText = res;
		}


		private void WSGetPromoLineTextByPositionCompleted(object sender,
			GetPromoLineTextByPositionCompletedEventArgs e)
		{
			if (e.Cancelled)
			{
				ErrorLogger.Warn(StringTable.GetPromoLineCancelled());
				return;
			}

			if (e.Error != null)
			{
				ErrorLogger.Warn(StringTable.WSGetPromoLineTextFailed(), e.Error);
				return;
			}

			_promoPos = e.pos;
			ErrorLogger.Info(StringTable.GetPromoLinePos(), _promoPos);

			var res = e.Result;

			if (string.IsNullOrEmpty(res))
			{
				ErrorLogger.Warn(StringTable.GetPromoLineNoUpdate());
				return;
			}

			webBrowser.DocumentText = res;
		}

		private void webBrowser_DocumentCompleted(
			object sender,
			WebBrowserDocumentCompletedEventArgs e)
		{
			AdjustSize();
			Visible = true;
		}

		private void webBrowser_SizeChanged(object sender, EventArgs e)
		{
			if (_htmlLoading)
			{
				return;
			}
			AdjustSize();
		}

		private void btnLeft_Click(object sender, EventArgs e)
		{
			// The position changes before the request, e.g. 3 becomes 2 and position 2 is asked
			// for; it stays 2 if no result comes back.
			LoadPromo(--_promoPos);
		}

		private void btnRight_Click(object sender, EventArgs e)
		{
			LoadPromo(++_promoPos);
		}

		private void btnCloseClick(object sender, EventArgs e)
		{
			// Only hides; a later DocumentCompleted sets Visible to true again.
			Visible = false;
		}
	}
}
