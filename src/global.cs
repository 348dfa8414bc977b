/*
 * Values shared by every form: the settings read from the settings file, the logged-in user, the
 * rest-general settings of the firm database and the open company and firm connections. The
 * database account comes from the program's configuration file (App.config).
 */
using System;
using System.Configuration;
using System.Globalization;
using System.IO;
using FirebirdSql.Data.FirebirdClient;

namespace GallaRex
{
	public static class global
	{
		public static string ServerIP, PremiumPath, WorkFirm, WorkYear, PortNo, CurrentUser, Pass, DepotCode, CashMachineIP;
		public static bool IsAutoLogin;
		public static byte ProductListKind, PrintKind;
		public static string UserNameAndSurName;
		public static bool IsSaveStockTrans;
		public static string IsPresentPaymentTrans;
		static readonly KeyValueConfigurationCollection AppSettings = ConfigurationManager.OpenExeConfiguration(typeof(global).Assembly.Location).AppSettings.Settings;
		public static string DBUser = AppSettings["DBUser"].Value, DBPassword = AppSettings["DBPassword"].Value;
		public static string SettingsFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GallaRex.ini");
		public static string DecimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
		public static FbConnection CompanyConnection, PremiumConnection;
		public static FbTransaction CompanyTransaction, PremiumTransaction;

		public static bool IsEmptyStrValue(string Value)
		{
			return string.IsNullOrWhiteSpace(Value);
		}
	}
}
