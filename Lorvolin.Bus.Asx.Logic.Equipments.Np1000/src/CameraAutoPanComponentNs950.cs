/*
 * Sends auto-pan family commands to an Np1000 camera over CGI. Each public method logs its call
 * and puts one mode word into a fresh one-element array. It then hands that array, a CGI name and
 * the equipment's host, port, credentials, proxy, health-check, SSL and authentication settings to
 * ControlCgiSender.PostEquipmentCgi. The only state the methods share is the equipment cast in the
 * constructor and the _error slot that each post writes. No call order is required.
 */
using System;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Np1000
{
	/// <summary>
	/// Each command is one POST with a mode word; nothing here repeats, so the camera keeps the
	/// mode until End sends "off".
	/// </summary>
	public class CameraAutoPanComponentNs950 : ICameraAutoPan, ICommand
	{
		/// <summary>
		/// Every post writes its out error code here, so the field holds only the result of the
		/// most recent command.
		/// </summary>
		private int _error;
		/// <summary>
		/// Settings are read from this object on every post, so a change to host, credentials or
		/// proxy on the equipment applies to the next command.
		/// </summary>
		private Np1000Component _equipment;
		
		public CameraAutoPanComponentNs950(IEquipment equipment)
		{
            APLog.Print("Np1000", APLog.LogLevel.DEBUG, "CameraAutoPanComponentNs950.CameraAutoPanComponentNs950()");
			// The cast is direct, so an IEquipment that is not an Np1000Component throws
			// InvalidCastException here at construction rather than at the first command.
			_equipment = (Np1000Component)equipment;
		}

        public virtual void AutoPan(int chNo, int fourPtzNo)
		{
            APLog.Print("Np1000", APLog.LogLevel.DEBUG, "CameraAutoPanComponentNs950.AutoPan()");
			// Each method builds its own argument array, so calls here do not share state the way
			// the timed components do.
			String[] _args = new String[1];

			_args[0] = "atpan";
			// AutoPan, AutoTrack, PresetSequence and Patrol differ only in this CGI name and the
			// mode word in _args.
			ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName,
				_equipment.ProxyPort, _equipment.HealthCheckResult, "AutoPan_Cgi_Np1000", _args, _equipment.SslFlag, _equipment.Authentication, out _error);
		}

        public virtual void AutoTrack(int chNo)
		{
            APLog.Print("Np1000", APLog.LogLevel.DEBUG, "CameraAutoPanComponentNs950.AutoTrack()");
            String[] _args = new String[1];

            _args[0] = "attrack";
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName,
				_equipment.ProxyPort, _equipment.HealthCheckResult, "AutoTrack_Cgi_Np1000", _args, _equipment.SslFlag, _equipment.Authentication, out _error);
		}

        public virtual void ManualLockOn(int chNo, int center_x, int center_y, int resolution)
		{
		}

        public virtual void PresetSequence(int chNo, int fourPtzNo)
		{
            APLog.Print("Np1000", APLog.LogLevel.DEBUG, "CameraAutoPanComponentNs950.PresetSequence()");
            String[] _args = new String[1];

            _args[0] = "seq";
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName,
               _equipment.ProxyPort, _equipment.HealthCheckResult, "PresetSeq_Cgi_Np1000", _args, _equipment.SslFlag, _equipment.Authentication, out _error);
		}

	    public virtual void AutoSort(int chNo)
		{
            APLog.Print("Np1000", APLog.LogLevel.DEBUG, "CameraAutoPanComponentNs950.AutoSort()");
		}

        public virtual void Patrol(int chNo)
		{
            APLog.Print("Np1000", APLog.LogLevel.DEBUG, "CameraAutoPanComponentNs950.Patrol()");
            String[] _args = new String[1];

            // Patrol posts to the same CGI name that PatrolExtend uses, but with the plain word
            // "patrol" rather than a numbered one.
            _args[0] = "patrol";
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName,
               _equipment.ProxyPort, _equipment.HealthCheckResult, "Patrol_Cgi_Np1000", _args, _equipment.SslFlag, _equipment.Authentication, out _error);
		}

        /// <summary>
        /// Only patrol numbers 2 to 4 set a mode word; any other number posts an array whose only
        /// element is null.
        /// </summary>
        public virtual void PatrolExtend(int chNo, int patrolNo)
		{
            APLog.Print("Np1000", APLog.LogLevel.DEBUG, "CameraAutoPanComponentNs950.PatrolExtend()");

            String[] _args = new String[1];
            // For example, patrolNo 3 posts "patrol3", while patrolNo 1 does not fall back to
            // Patrol's plain "patrol" word.
            switch (patrolNo)
            {
                case 2:
                    _args[0] = "patrol2";
                    break;

                case 3:
                    _args[0] = "patrol3";
                    break;

                case 4:
                    _args[0] = "patrol4";
                    break;

                default:
                    break;
            }
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName,
               _equipment.ProxyPort, _equipment.HealthCheckResult, "Patrol_Cgi_Np1000", _args, _equipment.SslFlag, _equipment.Authentication, out _error);
		}

        /// <summary>
        /// One "off" command ends auto pan, tracking, sequence and patrol alike, whichever one
        /// started.
        /// </summary>
        public virtual void End(int chNo, int fourPtzNo)
		{
            APLog.Print("Np1000", APLog.LogLevel.DEBUG, "CameraAutoPanComponentNs950.End()");

            String[] _args = new String[1];

            _args[0] = "off";

			
            // End posts to its own CGI name, AutoPan_End_Cgi_Np1000, and not to the name used by
            // the command that started the mode.
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName,
               _equipment.ProxyPort, _equipment.HealthCheckResult, "AutoPan_End_Cgi_Np1000", _args, _equipment.SslFlag, _equipment.Authentication, out _error);

		}
	}
}
