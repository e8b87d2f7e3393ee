/*
 * Holds the outcome of parsing a play CGI response: a success flag plus play mode and step values,
 * which PlayCgiRetAnalyzer fills in and marks successful only when both were read.
 */
using System;

using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd300
{
	/// <summary>
	/// Object PlayCGI戻り値
	/// </summary>
	public class PlayCgiRet
	{
		/// <summary>PLAY CGI戻り値</summary>
		private bool _cgiRet;
		/// <summary>PlayMode</summary>
		private int _playMode;
		/// <summary>Step数</summary>
		private int _step;

		/// <summary>PLAY CGI戻り値</summary>
		public bool CgiRet
		{
			get
			{
				return _cgiRet;
			}
			set
			{
				_cgiRet = value;
			}
		}

		/// <summary>PlayMode</summary>
		public int PlayMode
		{
			get
			{
				return _playMode;
			}
			set
			{
				_playMode = value;
			}
		}

		/// <summary>Step数</summary>
		public int Step
		{
			get
			{
				return _step;
			}
			set
			{
				_step = value;
			}
		}

		/// <summary>
		/// constructer
		/// </summary>
		public PlayCgiRet()
		{
			// Starting at -1 marks each value as not yet found, which the analyzer checks before
			// setting CgiRet.
			_playMode = -1;
			_step = -1;
		}
	}
}
