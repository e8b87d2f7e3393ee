using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Logic.WcfDbIfLib
{
    /// <summary>
    /// GetTimeLineInfo: the recorder (address, port), its channels and the period asked for.
    /// </summary>
    [DataContract]
    public class GetTimeLineInfoParameter
    {
        [DataMember]
        public string recIpAddress;

        [DataMember]
        public int recPort;

        [DataMember]
        public List<int> recChList;

        [DataMember]
        public DateTime recStart;

        [DataMember]
        public DateTime recFin;
    }

    /// <summary>
    /// GetTimeLineInfo answer: Result 0 and the periods, or -1 for an address not admitted.
    /// </summary>
    [DataContract]
    public class GetTimeLineInfoResult
    {
        [DataMember]
        public int Result;

        [DataMember]
        public Collection<TimeLineInfoResult> TimeLineInfoColl;
    }

    /// <summary>
    /// GetLifeTimeInfo answer: Result 0 and the heartbeat time, or -1 for an address not admitted.
    /// </summary>
    [DataContract]
    public class GetLifeTimeInfoResult
    {
        [DataMember]
        public int Result;

        [DataMember]
        public DateTime LifeTime;
    }

    /// <summary>
    /// UserAuthentication: user ID and password.
    /// </summary>
    [DataContract]
    public class UserAuthenticationParameter
    {
        [DataMember]
        public string userId;

        [DataMember]
        public string password;
    }

    /// <summary>
    /// UserAuthentication answer: 0 admitted; the service sets 0 only on a match, so it starts
    /// as -1 (refused).
    /// </summary>
    [DataContract]
    public class UserAuthenticationResult
    {
        [DataMember]
        public int Result = -1;
    }
}
