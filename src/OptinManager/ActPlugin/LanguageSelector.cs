/*
 * Chooses French or English resource strings once per process. A lazily created singleton reads
 * the keyboard layout of the thread that owns the foreground window. If that culture's name starts
 * with "fr", strings are looked up in French; otherwise the invariant culture is used. GetString
 * retries with the invariant culture and finally returns an empty string.
 */
using System;
using System.Text;
using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;
using System.Globalization;

namespace OptinManager.ActPlugin
{
	public class LanguageSelector
	{
		#region External functions
		[DllImport("user32.dll")]
		private static extern IntPtr GetForegroundWindow();
		[DllImport("user32.dll")]
		private static extern uint GetWindowThreadProcessId(IntPtr hwnd, IntPtr proccess);

		[DllImport("user32.dll")]
		private static extern IntPtr GetKeyboardLayout(uint thread);
		#endregion
		#region Private members
		private static LanguageSelector _instance;

		private bool _isEnglish;
		private bool _isFrench;
		private CultureInfo _culture;
		private ResourceManager _resourceManager;
		#endregion
		#region Accessors
		public bool IsEnglish { get => _isEnglish; set => _isEnglish = value; }
		public bool IsFrench { get => _isFrench; set => _isFrench = value; }
		#endregion
		#region Public methods
		public static LanguageSelector GetInstance()
		{
			// Created on first call and then reused, so the language is fixed by whichever window
			// has focus at that moment.
			if (_instance == null)
				_instance = new LanguageSelector();
			return _instance;
		}
		private CultureInfo GetCurrentThreadCulture()
		{
			try
			{
				// The low 16 bits of the layout handle are the language identifier; for example,
				// 0x040C gives fr-FR.
				int val = GetKeyboardLayout(GetWindowThreadProcessId(GetForegroundWindow(), IntPtr.Zero)).ToInt32() & 0xffff;
				return new CultureInfo(val);
			}
			catch
			{
				// If that identifier is not a valid culture, this falls back to 1033 (en-US),
				// which the constructor then treats as English.
				return new CultureInfo(1033);
			}
		}
		#endregion
		#region CTOR
		private LanguageSelector()
		{
			_resourceManager = new ResourceManager(MailManager4Act.Lang.Resources.Resources.ResourceManager.BaseName, Assembly.GetExecutingAssembly());
			// The invariant culture is the default and stays in use for English.
			_culture = new CultureInfo("");

			// A name such as "fr-CA" lowercases to "fr-ca" and matches.
			if (GetCurrentThreadCulture().Name.ToLower().StartsWith("fr"))
			{
				_culture = CultureInfo.CreateSpecificCulture("fr");
				IsFrench = true;
			}
			else
			{
				IsEnglish = true;
			}
		}
		~LanguageSelector()
		{
		}
		#endregion

		public string GetString(string key)
		{
			try
			{
				// A missing key returns null here rather than throwing, so the fallback below runs
				// only when the lookup throws.
				return this._resourceManager.GetString(key, _culture);
			}
			catch
			{
				try
				{
					return this._resourceManager.GetString(key, new CultureInfo(""));
				}
				catch
				{
				}
			}

            return "";
		}
	}
}
