/*
 * Holds a name paired either with an integer value or with a camera name. Each constructor leaves
 * the other field at its default, 0 or null.
 */
namespace Lorvolin.Bus.Asx.FW.Equipments
{
    public class CroppingInformation
    {
        private string _name;
        private int _value;
        private string _cameraName;
     
        public string Name { get { return _name; } set { _name = value; } }
        public int Value { get { return _value; } set { _value = value; } }
        public string cameraName { get { return _cameraName; } set { _cameraName = value; } }

        public CroppingInformation(string name , int value)
        {
            _name = name;
            _value = value;
        }
        public CroppingInformation(string name, string cameraName)
        {
            _name = name;
            _cameraName = cameraName;
        }
    }
}
