/*
 * Stand-in for the Facebook SDK for Unity (namespaces Facebook and Facebook.MiniJSON). Facebook is a
 * sign-in service that can't be reached here, so nothing leaves this machine: a login always
 * signs in, a photo posted to me/photos is kept as a PNG file in the folder that the FB_PHOTOS
 * setting names (the current folder when unset), and every call answers from what it was given.
 * A payment is never made.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Facebook.MiniJSON;
using UnityEngine;

namespace Facebook {

	public enum HttpMethod { GET, POST }

	public class FBResult {
		public string Error;
		public string Text;
		public Texture2D Texture;
	}

	public static class FB {
		public static bool IsLoggedIn { get; private set; }

		public static void Init (Action onInitComplete, Action<bool> onHideUnity) {
			onInitComplete();
		}

		public static void Login (string scope, Action<FBResult> callback = null) {
			IsLoggedIn = true;
			Answer("FB.Login", callback, new { scope });
		}

		public static void Logout () {
			IsLoggedIn = false;
			Console.WriteLine("FB.Logout: signed out");
		}

		public static void PublishInstall (Action<FBResult> callback) {
			Answer("FB.PublishInstall", callback, new { installed = true });
		}

		public static void AppRequest (string message, string[] to, string filters, string[] excludeIds, int? maxRecipients, string data, string title, Action<FBResult> callback) {
			Answer("FB.AppRequest", callback, new { message, to, filters, excludeIds, maxRecipients, data, title });
		}

		public static void Feed (string toId, string link, string linkName, string linkCaption, string linkDescription, string picture, string mediaSource, string actionName, string actionLink, string reference, Dictionary<string, string[]> properties, Action<FBResult> callback) {
			Answer("FB.Feed", callback, new { toId, link, linkName, linkCaption, linkDescription, picture, mediaSource, actionName, actionLink, reference, properties });
		}

		/// <summary>
		/// A photo posted to me/photos is stored, and the answer says where and with what message.
		/// </summary>
		public static void API (string query, HttpMethod method, Action<FBResult> callback, WWWForm formData = null) {
			if (query == "me/photos" && method == HttpMethod.POST && formData != null) {
				string file = Path.Combine(Environment.GetEnvironmentVariable("FB_PHOTOS") ?? ".", formData.fileName);
				File.WriteAllBytes(file, formData.data);
				string message;
				formData.fields.TryGetValue("message", out message);
				Answer("FB.API", callback, new { file, message });
				return;
			}
			Answer("FB.API", callback, new { query, method = method.ToString() });
		}

		public static void GetDeepLink (Action<FBResult> callback) {
			Answer("FB.GetDeepLink", callback, new { url = "" });
		}

		static void Answer (string call, Action<FBResult> callback, object answer) {
			string text = Json.Serialize(answer);
			Console.WriteLine(call + ": " + text);
			if (callback != null) {
				callback(new FBResult { Text = text });
			}
		}

		public static class Canvas {
			public static void Pay (string product, string action, int quantity, int? quantityMin, int? quantityMax, string requestId, string pricepointId, string testCurrency, string developerPayload) {
				Console.WriteLine("FB.Canvas.Pay: " + quantity + " x " + product + " not paid");
			}

			public static void SetResolution (int width, int height, bool fullscreen, int preferredFullscreenWidth, params FBScreen.Layout[] layoutParams) {
				Console.WriteLine("FB.Canvas.SetResolution: " + width + "x" + height + " " + string.Join<FBScreen.Layout>(", ", layoutParams));
			}
		}

		public static class AppEvents {
			public static void LogEvent (string logEvent, float? valueToSum, Dictionary<string, object> parameters) {
				Console.WriteLine("FB.AppEvents.LogEvent: " + logEvent + " " + valueToSum + " " + Json.Serialize(parameters));
			}
		}
	}

	public static class FBScreen {
		public class Layout {
			readonly string text;

			internal Layout (string text) {
				this.text = text;
			}

			public override string ToString () {
				return text;
			}
		}

		public static Layout CenterVertical () { return new Layout("CenterVertical"); }
		public static Layout CenterHorizontal () { return new Layout("CenterHorizontal"); }
		public static Layout Top (float top) { return new Layout("Top " + top); }
		public static Layout Left (float left) { return new Layout("Left " + left); }
	}
}

namespace Facebook.MiniJSON {

	public static class Json {
		public static string Serialize (object obj) {
			return System.Text.Json.JsonSerializer.Serialize(obj);
		}
	}
}
