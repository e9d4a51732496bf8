// Stand-in for the Google Mobile Ads plugin: no network, so an ad loads at once,
// its showing is written as one line and the player closes it at once.
using System;

namespace GoogleMobileAds.Api {

public class AdFailedToLoadEventArgs : EventArgs {
}

public class AdRequest {
	public class Builder {
		public AdRequest Build () {
			return new AdRequest();
		}
	}
}

public class InterstitialAd {
	string adUnitId;
	bool loaded;

	// With no network, AdFailedToLoad and AdLeftApplication are never raised
#pragma warning disable CS0067
	public event EventHandler<EventArgs> AdLoaded, AdOpened, AdClosing, AdClosed, AdLeftApplication;
	public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;
#pragma warning restore CS0067

	public InterstitialAd (string adUnitId) {
		this.adUnitId = adUnitId;
	}

	public void LoadAd (AdRequest request) {
		loaded = true;
		AdLoaded?.Invoke(this, EventArgs.Empty);
	}

	public bool IsLoaded () {
		return loaded;
	}

	public void Show () {
		Console.WriteLine("Interstitial ad " + adUnitId + " shown");
		AdOpened?.Invoke(this, EventArgs.Empty);
		AdClosing?.Invoke(this, EventArgs.Empty);
		AdClosed?.Invoke(this, EventArgs.Empty);
	}

	public void Destroy () {
		loaded = false;
	}
}

}
