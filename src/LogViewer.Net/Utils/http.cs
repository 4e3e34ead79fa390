using System;
using System.Collections.Specialized;
using System.IO; 
using System.Net;

namespace LogViewer.Net.Utils
{
	/// <summary>
	/// Classe de manipulation des adresses Http (avec entêtes)
	/// </summary>
	internal class Http
	{
		/// <summary>
		/// Constructeur par défaut
		/// </summary>
		public Http()
		{
			// Reset sets every field except TimeOut, so a new instance keeps the 5-second default
			// from the field initializer.
			Reset();
		}

		/// <summary>
		/// Constructeur avec timeout et mode binaire
		/// </summary>
		public Http(int timeOut, bool binary)
		{
			// Reset runs first because it sets Binary to false, which would otherwise overwrite
			// the value passed in.
			Reset();
			this.TimeOut = timeOut;
			this.Binary = binary;
		}

		HttpWebRequest objHttpWebRequest;
		HttpWebResponse objHttpWebResponse;
		StreamReader objStreamReader;

		public string URL;
		public string UserName;
		public string PassWord;
		public string LastErrorMessage;
		public bool Binary;
		/// <summary>
		/// Timeout in second for get
		/// </summary>
		public int TimeOut=5;


		/// <summary>
		/// Entete HTTP pour la requete envoyée
		/// </summary>
		public NameValueCollection InputHeaders;
		
		//Réinitaliser la valeur de l'entete HTTP pour la requete envoyée
		#region public void Reset

		/// <summary>
		/// Réinitaliser la valeur de l'entete HTTP pour la requete envoyée
		/// </summary>
		public bool Reset()
		{
			// A new collection is created here, so headers added before a Reset are dropped for
			// the next request.
			InputHeaders=new NameValueCollection();		            
			
			URL=null;
			UserName=null;
			PassWord=null;
			Binary=false;

			// Only the text result is cleared; Bin keeps the bytes of an earlier binary request.
			strText=null;
			LastErrorMessage=null;
			return true;
		}
		#endregion

		#region public bool Get()
		/// <summary>
		/// Envoi un requete Http Get sur la Propriété Url
		/// </summary>
		public bool Get()
		{
			return Get(URL);
		}
		#endregion

		#region public bool SetUserNamePassWord()
		/// <summary>
		/// Permet de définir le UserName et PassWord a utiliser pour les méthodes GET et POST
		/// </summary>
		/// <remarks>
		/// Vous pouvez utiliser les propriétés URL, UserName, PassWord
		/// </remarks>
		/// <example>
		/// <code>
		/// Http objHttp =new Http();
		/// 
		/// objHttp.UserName="user";
		/// objHttp.PassWord="password";
		/// objHttp.Get("http://www.server.example/Authentitfed/page.html");
		/// 
		/// </code>
		/// </example>
		public bool SetUserNamePassWord()
		{
			// Credentials are set only when UserName is given; a null PassWord with a UserName is
			// still passed to NetworkCredential.
			if (UserName!=null)
			{
			// The request must already be created, so this is called only after WebRequest.Create
			// in Get and Post.
			objHttpWebRequest.Credentials= new NetworkCredential(UserName,PassWord);
			}
			return true;
		}
		#endregion

		#region public bool Get(string strURL)
		/// <summary>
		/// Faire un requete Http Get sur une Url
		/// </summary>
		public bool Get(string strURL)
		{
			// Any failure, including a timeout or a non-success status that GetResponse throws
			// for, makes Get return false with LastErrorMessage set.
			try
			{
			this.URL=strURL;
			objHttpWebRequest = (HttpWebRequest)WebRequest.Create(strURL);
			// TimeOut is in seconds and HttpWebRequest.Timeout is in milliseconds, so the default
			// 5 becomes 5000.
			objHttpWebRequest.Timeout = TimeOut *1000;
			SetUserNamePassWord();
			objHttpWebRequest.Method="GET";
			
			if (this.InputHeaders.Count>0)		                
			objHttpWebRequest.Headers.Add(this.InputHeaders);              

			//Pour ne pas utiliser le proxy
			objHttpWebRequest.Proxy=null;
			
			// The status and content properties read this response object, so they are valid only
			// after a request that got a response; only its stream is closed.
			objHttpWebResponse = (HttpWebResponse)objHttpWebRequest.GetResponse();

			// The reader is built before the mode is checked; in binary mode it is not read and
			// the raw stream is read instead.
			objStreamReader = new StreamReader(objHttpWebResponse.GetResponseStream());

			InitReturnedData();
				
			// The data must be read before the stream is closed, which releases the connection.
			objStreamReader.Close();
			
			return true;
			}
			catch (Exception ex) 
			{
				if (objStreamReader!=null) objStreamReader.Close();
				LastErrorMessage=ex.Message;
				return false;
			}
		}
	

		private void InitReturnedData()
		{
			if (Binary)
			{

			Stream objStream=objHttpWebResponse.GetResponseStream();
			BinaryReader objBinary=new BinaryReader(objStream);
			
			// ReadBytes is given ContentLength; without a Content-Length header the value is -1
			// and the stream is read to its end.
			if (objHttpWebResponse.ContentLength<0)
			{
				MemoryStream objAll=new MemoryStream();
				objStream.CopyTo(objAll);
				bytBin=objAll.ToArray();
			}
			else
				bytBin=objBinary.ReadBytes((int)objHttpWebResponse.ContentLength);
			}
			else
			{
				strText=objStreamReader.ReadToEnd();
			}
		}
		#endregion

		#region public string Text
		private string strText;

		/// <summary>
		/// Retourne le résultat de la requete sous forme d'une chaine string
		/// </summary>
		public string Text
		{
			get{return strText;}
		}
		#endregion

		#region public byte[] Bin
		private byte[] bytBin;

		/// <summary>
		/// Retourne le résultat de la requete sous forme d'un tableau binaire
		/// </summary>
		public byte[] Bin
		{
			get{return bytBin ;}
		}
		#endregion

		#region public bool Post(string strURL)
	
		/// <summary>
		/// Faire un requete Http Post sur une Url
		/// </summary>
		public bool Post(string strURL)
		{
			try
			{

			// Unlike Get, Post sets no Timeout and leaves the default proxy in place, and it sends
			// no request body.
			this.URL=strURL;
			objHttpWebRequest = (HttpWebRequest)WebRequest.Create(strURL);
			objHttpWebRequest.Method="POST";
			objHttpWebRequest.ContentType="application/x-www-form-urlencoded";
			SetUserNamePassWord();

			if (this.InputHeaders.Count>0)		                
				objHttpWebRequest.Headers.Add(this.InputHeaders);              
								
			objHttpWebResponse = (HttpWebResponse)objHttpWebRequest.GetResponse();
			
			objStreamReader = new StreamReader(objHttpWebResponse.GetResponseStream());
			
			InitReturnedData();

			objStreamReader.Close();
			return true;
			}
			catch (Exception ex)
			{
				if (objStreamReader!=null) objStreamReader.Close();
				LastErrorMessage=ex.Message;
				return false;
			}
		}
		#endregion


		#region private WebHeaderCollection Headers
		private WebHeaderCollection Headers
		{
			get{return objHttpWebResponse.Headers;}
		}
		#endregion

		#region private DateTime LastModified
		private DateTime LastModified
		{
			get{return objHttpWebResponse.LastModified;}
		}
		#endregion

		#region public int StatusCode
		/// <summary>
		/// Retourne le statut de la requete HTTP
		/// </summary>
		public int StatusCode
		{
			get
			{
				return (int)objHttpWebResponse.StatusCode;
			}
		}
		#endregion

		#region public string StatusDescription
		/// <summary>
		/// Retourne la description du statut de la requete HTTP
		/// </summary>
		public string StatusDescription
		{
			get
			{
				return objHttpWebResponse.StatusDescription;
			}
		}
		#endregion

		#region public long ContentLength
		/// <summary>
		/// Retourne le nombre de byte retourné par la requete HTTP
		/// </summary>
		public long ContentLength
		{
			get
			{
				return objHttpWebResponse.ContentLength;
			}
		}
		#endregion

		#region public string ContentType
		/// <summary>
		/// Retourne le type de la réponse HTTP
		/// </summary>
		public string ContentType
		{
			get
			{
				return objHttpWebResponse.ContentType;
			}
		}
		#endregion

		#region public override string ToString();
		/// <summary>
		/// renvoi les infos concernant la la requete HTTP
		/// </summary>
		public override string ToString()
		{
			// Every property here reads the last response, so this needs a request that returned
			// one.
			return "StatusCode:"+StatusCode.ToString()+"; StatusDescription:" + StatusDescription + "; ContentLength:" + ContentLength.ToString()+"; ContentType:"+ContentType + "; LastModified:" + LastModified.ToString();
		}
		#endregion
	}
}
