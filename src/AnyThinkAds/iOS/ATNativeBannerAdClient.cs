/*
 * Bridges native banner ads between Unity C# and the iOS layer. The load, ready, show and remove
 * methods pass the placement id and parameters to native entry points. The on... methods take
 * native callbacks, pack the placement id and any string fields into a string dictionary, and
 * raise the matching C# event if it has subscribers. The two auto-refresh callbacks reuse the load
 * success and failure events.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using AnyThinkAds.Api;
using AnyThinkAds.Common;

namespace AnyThinkAds.iOS
{
	public partial class ATNativeBannerAdClient : IATNativeBannerAdClient, IATNativeAdEvents, IHCommonEvents {
#region ioscallback
		public event EventHandler<ATAdEventArgs> onAdLoadEvent;
		public event EventHandler<ATAdErrorEventArgs> onAdLoadFailureEvent;
		
		public event EventHandler<ATAdEventArgs> onAdImpressEvent;
		
		public event EventHandler<ATAdEventArgs> onAdClickEvent;

		public event EventHandler<ATAdEventArgs> onAdVideoStartEvent;
		public event EventHandler<ATAdEventArgs> onAdVideoEndEvent;
		public event EventHandler<ATAdProgressEventArgs> onAdVideoProgressEvent;

		public event EventHandler<ATAdEventArgs> onAdCloseEvent;
		
		public event EventHandler<ATAdEventArgs> onAdSourceAttemptEvent;
		public event EventHandler<ATAdEventArgs> onAdSourceFilledEvent;
		public event EventHandler<ATAdEventArgs> onAdSourceLoadFailureEvent;

		public event EventHandler<ATAdEventArgs> onAdSourceBiddingAttemptEvent;
		public event EventHandler<ATAdEventArgs> onAdSourceBiddingFilledEvent;
		public event EventHandler<ATAdErrorEventArgs> onAdSourceBiddingFailureEvent;
#endregion

		private ATNativeBannerAdListener listener;
		
		public void loadAd(string placementId, string mapJson) {
			UnityEntryPoint_NativeBannerAd_loadNativeBannerAd(placementId, mapJson);
		}

		public bool adReady(string placementId) {
			return UnityEntryPoint_NativeBannerAd_nativeBannerAdReady(placementId);
		}

		public void setListener(ATNativeBannerAdListener listener) {
			this.listener = listener;
		}

		/// <summary>
		/// The rect is passed as four separate values (left, top, width, height), and the extra
		/// pairs are serialized to one JSON string with MiniJSON for the native side.
		/// </summary>
		public void showAd(string placementId, ATRect rect, Dictionary<string, string> pairs) {
			UnityEntryPoint_NativeBannerAd_showNativeBannerAd(placementId, rect.Left, rect.Top, rect.Width, rect.Height, MiniJSON.Json.Serialize(pairs));
		}

		public void removeAd(string placementId) {
			UnityEntryPoint_NativeBannerAd_clean(placementId);
		}
		
		public void onAdLoaded(string placementId) {
			var dict = new Dictionary<string, string>();
			dict["placementId"] = placementId;
			if (onAdLoadEvent != null) { onAdLoadEvent(this, new ATAdEventArgs(dict)); }
		}

		/// <summary>
		/// Native failures arrive as separate code and message strings, which are stored under the
		/// keys "code" and "msg" for ATAdErrorEventArgs.
		/// </summary>
		public void onAdLoadFail(string placementId, string code, string message) {
			var dict = new Dictionary<string, string>();
			dict["placementId"] = placementId;
			dict["code"] = code;
			dict["msg"] = message;
			if (onAdLoadFailureEvent != null) { onAdLoadFailureEvent(this, new ATAdErrorEventArgs(dict)); }
		}

		/// <summary>
		/// placementId is written first, so a "placementId" key inside callbackJson overwrites it.
		/// Only entries whose key and value are both strings are copied. For
		/// {"adsource_id":"7","ecpm":1.5}, only adsource_id is kept, because 1.5 deserializes as a
		/// number.
		/// </summary>
		public void onAdImpressed(string placementId, string callbackJson) {
			var dict = new Dictionary<string, string>();
			dict["placementId"] = placementId;
			try {
				var info = MiniJSON.Json.Deserialize(callbackJson) as IDictionary;
				if (info != null) {
					foreach (var key in info.Keys) {
						if (key as string == null || info[key] as string == null) continue;
						dict[key as string] = info[key] as string;
					}
				}
			} catch {
				// Deserialize Fail
			}
			
			if (onAdImpressEvent != null) { onAdImpressEvent(this, new ATAdEventArgs(dict)); }
		}

		public void onAdClicked(string placementId, string callbackJson) {
			var dict = new Dictionary<string, string>();
			dict["placementId"] = placementId;
			try {
				var info = MiniJSON.Json.Deserialize(callbackJson) as IDictionary;
				if (info != null) {
					foreach (var key in info.Keys) {
						if (key as string == null || info[key] as string == null) continue;
						dict[key as string] = info[key] as string;
					}
				}
			} catch {
				// Deserialize Fail
			}
			
			if (onAdClickEvent != null) { onAdClickEvent(this, new ATAdEventArgs(dict)); }
		}

		/// <summary>
		/// An auto-refresh is reported through onAdLoadEvent, so subscribers can tell it apart from
		/// a first load only by the extra JSON fields in the arguments.
		/// </summary>
		public void onAdAutoRefresh(string placementId, string callbackJson) {
			var dict = new Dictionary<string, string>();
			dict["placementId"] = placementId;
			try {
				var info = MiniJSON.Json.Deserialize(callbackJson) as IDictionary;
				if (info != null) {
					foreach (var key in info.Keys) {
						if (key as string == null || info[key] as string == null) continue;
						dict[key as string] = info[key] as string;
					}
				}
			} catch {
				// Deserialize Fail
			}
			
			if (onAdLoadEvent != null) { onAdLoadEvent(this, new ATAdEventArgs(dict)); }
		}

		/// <summary>
		/// Refresh failures reuse onAdLoadFailureEvent with the same code/msg layout as
		/// onAdLoadFail, so one handler covers both.
		/// </summary>
		public void onAdAutoRefreshFailure(string placementId, string code, string message) {
			var dict = new Dictionary<string, string>();
			dict["placementId"] = placementId;
			dict["code"] = code;
			dict["msg"] = message;
			if (onAdLoadFailureEvent != null) { onAdLoadFailureEvent(this, new ATAdErrorEventArgs(dict)); }

		}

		/// <summary>
		/// No callbackJson is supplied for a close, so the event arguments carry only the
		/// placementId.
		/// </summary>
		public void onAdCloseButtonClicked(string placementId) {
			var dict = new Dictionary<string, string>();
			dict["placementId"] = placementId;
			if (onAdCloseEvent != null) { onAdCloseEvent(this, new ATAdEventArgs(dict)); }
		}
	}
}
