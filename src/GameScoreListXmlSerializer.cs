/*
 * Saves and loads the game history list as XML in a file of fixed name under the directory the
 * caller passes. Callers can test XmlGameHistoryExists before loading, because loading opens the
 * file with FileMode.Open and throws when it is absent.
 */
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Golf9Card
{
	class GameScoreListXmlSerializer
	{
		#region Private Fields
		private const string STR_GAME_SCORES_XML_FILENAME = "GameHistory.xml";
		#endregion

		#region Public Methods
		public static bool XmlGameHistoryExists(string p_strAppDataDir)
		{
			string	    strFilePath = XmlGameHistoryFSpec(p_strAppDataDir);
			return	    System.IO.File.Exists(strFilePath);
		}

		public static void XmlSaveGameHistory(GameScoreList p_gslGameHistory, string p_strAppDataDir)
		{
			string	    strFilePath = XmlGameHistoryFSpec(p_strAppDataDir);
			XmlSerializer xsSerializer	  = new XmlSerializer(typeof(GameScoreList));
			// StreamWriter creates the file or overwrites an existing one.
			TextWriter	w		= new StreamWriter(strFilePath);
		    xsSerializer.Serialize(w, p_gslGameHistory);
         
			w.Close();
		}

		public static void XmlLoadGameHistory(out GameScoreList p_gslGameHistory, string p_strAppDataDir)
		{
			string	    strFilePath = XmlGameHistoryFSpec(p_strAppDataDir);
		    XmlSerializer xsSerializer = new XmlSerializer(typeof(GameScoreList));
			// The empty handlers are told of XML the type doesn't map and do nothing, so such
			// content is skipped and loading goes on.
			xsSerializer.UnknownNode +=new XmlNodeEventHandler(XmlSerializerUnknownNode);
			xsSerializer.UnknownAttribute +=new XmlAttributeEventHandler(XmlSerializerUnknownAttribute);

			FileStream  fs		= new FileStream(strFilePath, FileMode.Open);
			XmlReaderSettings xrsSettings = new XmlReaderSettings();
			// DTDs are refused and no resolver is set, so the file cannot pull in external
			// entities or documents.
			xrsSettings.DtdProcessing = DtdProcessing.Prohibit;
			xrsSettings.XmlResolver = null;
			XmlReader   xr		= XmlReader.Create(fs, xrsSettings);
			try
			{
				p_gslGameHistory	= (GameScoreList) xsSerializer.Deserialize(xr);
			}
			finally
			{
				// The reader and the stream are closed even when Deserialize throws.
				xr.Close();
				fs.Close();
			}
		}

		protected static void XmlSerializerUnknownNode(object p_objSender, XmlNodeEventArgs p_xnEvArgs)
		{  
		}
  
		protected static void XmlSerializerUnknownAttribute(object p_objSender, XmlAttributeEventArgs p_xaEvArgs)
		{
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// Joins the directory and the file name with Path.Combine; every method here builds its
		/// path this way.
		/// </summary>
		internal static string XmlGameHistoryFSpec(string p_strAppDataDir)
		{
			string strFilePath = Path.Combine(p_strAppDataDir, STR_GAME_SCORES_XML_FILENAME);
			return strFilePath;
		}
		#endregion
	}
}
