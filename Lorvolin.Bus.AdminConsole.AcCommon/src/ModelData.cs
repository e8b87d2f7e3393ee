/*
 * Read-only records that pair a model number with a name; the camera variant adds a camera type
 * and a UniPhier type, all set once by the constructors.
 */
namespace Lorvolin.Bus.AdminConsole.AcCommon
{
    public class  ModelInfo
    {
        private int m_nModelNo;
        private string m_strModelName;

        public ModelInfo( int nModelNo, string strModelName )
        {
            m_nModelNo = nModelNo;
            m_strModelName = strModelName;
        }

        public int ModelNo
        {
            get { return m_nModelNo; }
        }

        public string ModelName
        {
            get { return m_strModelName; }
        }
    }

    public class ModelCameraInfo : ModelInfo
    {
        public enum CameraTypes
        {
              iPro = 0
            , BB
        }

        /// <summary>
        /// None is explicitly 0, so an unset field or default(UniPhierTypes) reads as None; the
        /// rest count on, with UniPhierS = 1 and UniPhierS2 = 3.
        /// </summary>
        public enum UniPhierTypes
        {
               None = 0
            , UniPhierS
            , UniPhierSplus
            , UniPhierS2
        }

        private CameraTypes m_cameraType;
        private UniPhierTypes m_uniphierType;

        public CameraTypes CameraType
        {
            get { return m_cameraType; }
        }

        public UniPhierTypes UniPhierType
        {
            get { return m_uniphierType; }
        }

        /// <summary>
        /// The base constructor stores the number and name first, then the two enum values are
        /// stored here.
        /// </summary>
        public ModelCameraInfo(int nModelNo, string strModelName
            , ModelCameraInfo.CameraTypes camType, ModelCameraInfo.UniPhierTypes uniType)
            : base( nModelNo, strModelName )
        {
            m_cameraType = camType;
            m_uniphierType = uniType;
        }
    }
}
