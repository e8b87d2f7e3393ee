/*
 * Holds one enhancement setting as value-type structs. EnhancementInfo carries a name, a selection
 * mode and one nested struct each for the snow, DTCC, motion-vector-removal and fill features.
 * Almost every integer property clamps on set, so an out-of-range value is stored as the nearest
 * bound instead of being rejected. The clamping only runs when a property is assigned, so a
 * default struct keeps every backing field at zero, even where the lowest allowed value is 1.
 * Assigning a whole struct copies it, so editing the copy leaves the original unchanged.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Lorvolin.Bus.Asx.FW.Common
{
    /// <summary>
    /// エンハンスメント情報
    /// </summary>
    public struct EnhancementInfo
    {
        /// <summary>エンハンスメント名称</summary>
        private string _paramName;
        /// <summary>エンハンスメント名称</summary>
        public string ParamName
        {
            get { return this._paramName; }
            // A name longer than 16 characters is cut to its first 16. For example, a 20-character
            // value keeps characters 0 to 15 and drops the last 4. A null value throws on Length,
            // so callers must pass a string.
            set
            {
                if (value.Length > 16)  // 名称は16byteまで
                {
                    this._paramName = value.Remove(16);
                }
                else
                {
                    this._paramName = value;
                }
            }
        }

        /// <summary>
        /// エンハンスメント選択モード
        /// 0:MANUAL
        /// 1:AUTO
        /// </summary>
        private int _enhancementSelectMode;
        /// <summary>
        /// エンハンスメント選択モード
        /// 0:MANUAL
        /// 1:AUTO
        /// </summary>
        public int EnhancementSelectMode
        {
            get { return this._enhancementSelectMode; }
            // Stored as given with no range check, unlike the properties of the feature structs.
            // Values other than the 0 and 1 listed above are kept unchanged.
            set { this._enhancementSelectMode = value; }
        }

        /// <summary>エンハンスメント雪機能情報構造体</summary>
        public EnhancementInfoSnow ParamSnow;
        /// <summary>エンハンスメントDTCC機能情報構造体</summary>
        public EnhancementInfoDtcc ParamDtcc;
        /// <summary>エンハンスメント動きベクトル除去機能情報構造体</summary>
        public EnhancementInfoFrmsyn ParamFrmsyn;
        /// <summary>エンハンスメント塗りつぶし機能情報構造体</summary>
        public EnhancementInfoMask ParamMask;
    }

    /// <summary>
    /// エンハンスメント雪機能情報構造体
    /// </summary>
    public struct EnhancementInfoSnow
    {
        /// <summary>
        /// Clamped to 0..1, so -3 is stored as 0 and 7 as 1. Mode below uses the same clamp.
        /// </summary>
        public int IsUse
        {
            get { return this._isUse; }
            set
            {
                if ((value < 0))
                {
                    this._isUse = 0;
                }
                else if (value > 1)
                {
                    this._isUse = 1;
                }
                else
                {
                    this._isUse = value;
                }
            }
        }
        public int Mode
        {
            get { return this._mode; }
            set
            {
                if ((value < 0))
                {
                    this._mode = 0;
                }
                else if (value > 1)
                {
                    this._mode = 1;
                }
                else
                {
                    this._mode = value;
                }
            }
        }
        /// <summary>
        /// Clamped to 1..32, so 0 becomes 1 and 40 becomes 32. A default struct still reads 0 here
        /// until Level is assigned, because the setter has not run.
        /// </summary>
        public int Level
        {
            get { return this._level; }
            set
            {
                if ((value < 1))
                {
                    this._level = 1;
                }
                else if (value > 32)
                {
                    this._level = 32;
                }
                else
                {
                    this._level = value;
                }
            }
        }

        private int _isUse;
        private int _mode;
        private int _level;
    }

    /// <summary>
    /// エンハンスメントDTCC機能情報構造体
    /// </summary>
    public struct EnhancementInfoDtcc
    {
        public int IsUse
        {
            get { return this._isUse; }
            set
            {
                if ((value < 0))
                {
                    this._isUse = 0;
                }
                else if (value > 1)
                {
                    this._isUse = 1;
                }
                else
                {
                    this._isUse = value;
                }
            }
        }
        /// <summary>
        /// Allows four values, 0..3, so 5 is stored as 3 and -1 as 0.
        /// </summary>
        public int Mode
        {
            get { return this._mode; }
            set
            {
                if ((value < 0))
                {
                    this._mode = 0;
                }
                else if (value > 3)
                {
                    this._mode = 3;
                }
                else
                {
                    this._mode = value;
                }
            }
        }
        /// <summary>
        /// Level, Brightness, ColorLevel and Size all clamp to 0..255. For example, 300 becomes 255
        /// and -1 becomes 0.
        /// </summary>
        public int Level
        {
            get { return this._level; }
            set
            {
                if ((value < 0))
                {
                    this._level = 0;
                }
                else if (value > 255)
                {
                    this._level = 255;
                }
                else
                {
                    this._level = value;
                }
            }
        }
        public int Brightness
        {
            get { return this._brightness; }
            set
            {
                if ((value < 0))
                {
                    this._brightness = 0;
                }
                else if (value > 255)
                {
                    this._brightness = 255;
                }
                else
                {
                    this._brightness = value;
                }
            }
        }
        public int ColorLevel
        {
            get { return this._colorLevel; }
            set
            {
                if ((value < 0))
                {
                    this._colorLevel = 0;
                }
                else if (value > 255)
                {
                    this._colorLevel = 255;
                }
                else
                {
                    this._colorLevel = value;
                }
            }
        }
        public int Size
        {
            get { return this._size; }
            set
            {
                if ((value < 0))
                {
                    this._size = 0;
                }
                else if (value > 255)
                {
                    this._size = 255;
                }
                else
                {
                    this._size = value;
                }
            }
        }

        private int _isUse;
        private int _mode;
        private int _level;
        private int _brightness;
        private int _colorLevel;
        private int _size;
    }

    /// <summary>
    /// エンハンスメント動きベクトル除去機能情報
    /// </summary>
    public struct EnhancementInfoFrmsyn
    {
        public int IsUse
        {
            get { return this._isUse; }
            set
            {
                if ((value < 0))
                {
                    this._isUse = 0;
                }
                else if (value > 1)
                {
                    this._isUse = 1;
                }
                else
                {
                    this._isUse = value;
                }
            }
        }
        /// <summary>
        /// Clamped to 0..4, so 9 is stored as 4.
        /// </summary>
        public int Type
        {
            get { return this._type; }
            set
            {
                if ((value < 0))
                {
                    this._type = 0;
                }
                else if (value > 4)
                {
                    this._type = 4;
                }
                else
                {
                    this._type = value;
                }
            }
        }
        /// <summary>
        /// Precision and Range share a 1..16 clamp: 0 becomes 1 and 20 becomes 16. A default struct
        /// reports 0 for both until they are assigned.
        /// </summary>
        public int Precision
        {
            get { return this._precision; }
            set
            {
                if ((value < 1))
                {
                    this._precision = 1;
                }
                else if (value > 16)
                {
                    this._precision = 16;
                }
                else
                {
                    this._precision = value;
                }
            }
        }
        public int Range
        {
            get { return this._range; }
            set
            {
                if ((value < 1))
                {
                    this._range = 1;
                }
                else if (value > 16)
                {
                    this._range = 16;
                }
                else
                {
                    this._range = value;
                }
            }
        }
        public int DetectMode
        {
            get { return this._detectMode; }
            set
            {
                if ((value < 0))
                {
                    this._detectMode = 0;
                }
                else if (value > 1)
                {
                    this._detectMode = 1;
                }
                else
                {
                    this._detectMode = value;
                }
            }
        }
        /// <summary>
        /// Clamped to 0..15, so 20 gives 15.
        /// </summary>
        public int DetectLevel
        {
            get { return this._detectLevel; }
            set
            {
                if ((value < 0))
                {
                    this._detectLevel = 0;
                }
                else if (value > 15)
                {
                    this._detectLevel = 15;
                }
                else
                {
                    this._detectLevel = value;
                }
            }
        }
        /// <summary>
        /// Clamped to 0..36, so 50 gives 36 and -2 gives 0.
        /// </summary>
        public int NoiseLevel
        {
            get { return this._noiseLevel; }
            set
            {
                if ((value < 0))
                {
                    this._noiseLevel = 0;
                }
                else if (value > 36)
                {
                    this._noiseLevel = 36;
                }
                else
                {
                    this._noiseLevel = value;
                }
            }
        }

        private int _isUse;
        private int _type;
        private int _precision;
        private int _range;
        private int _detectMode;
        private int _detectLevel;
        private int _noiseLevel;
    }

    /// <summary>
    /// エンハンスメント塗りつぶし機能情報
    /// </summary>
    public struct EnhancementInfoMask
    {
        public int IsUse
        {
            get { return this._isUse; }
            set
            {
                if ((value < 0))
                {
                    this._isUse = 0;
                }
                else if (value > 1)
                {
                    this._isUse = 1;
                }
                else
                {
                    this._isUse = value;
                }
            }
        }
        /// <summary>
        /// StartPosRatio and EndPosRatio are stored exactly as given. Unlike IsUse they have no
        /// range check, so any X and Y, including negative ones, are kept.
        /// </summary>
        public Point StartPosRatio
        {
            get { return this._startPosRatio; }
            set { this._startPosRatio = value; }
        }
        public Point EndPosRatio
        {
            get { return this._endPosRatio; }
            set { this._endPosRatio = value; }
        }

        private int _isUse;
        private Point _startPosRatio;
        private Point _endPosRatio;
    }
}
