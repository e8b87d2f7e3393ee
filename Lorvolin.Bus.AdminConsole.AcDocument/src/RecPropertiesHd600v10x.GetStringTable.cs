/*
 * Fills the class's m_tblStrings lookup table. Each entry is keyed by a setting number and holds
 * an inner Hashtable that maps that setting's stored integer values to display text from
 * m_wordCtrl.GetWord for a numeric word id. CreateGetStringTable first lets the base method fill
 * m_tblStrings, then adds this class's entries on top of it. Settings 20, 26, 23, 252 and 403
 * replace any existing entry, while every other setting is inserted with Hashtable.Add, so it must
 * not be registered yet. Many setting numbers share one inner table object, so changing that
 * object changes the text for all of them. Each text is resolved once, while this method runs, and
 * stays as it was then.
 */
using System;
using System.Collections;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    public partial class RecPropertiesHd600v10x : RecPropertiesHd600
    {
        /// <summary>
        /// Hashtable.Add throws ArgumentException when one of the plain-Add setting numbers is
        /// already present, or when a value key repeats inside an inner table. Everything stored
        /// before that point stays in m_tblStrings, so a call that throws leaves the lookup partly
        /// filled.
        /// </summary>
        protected override void CreateGetStringTable()
        {
            // Runs before anything here, so that the replace-or-add branches below can overwrite
            // whatever the base method stored under 20, 26, 23, 252 and 403. A base entry under
            // any other number registered below makes the matching Add throw.
            base.CreateGetStringTable();

            #region "No.20"

            // Setting 20 takes values 0 to 4, paired in step with word ids 2100300 to 2100304, so
            // value 3 reads the text of 2100303.
            Hashtable tblNo20 = new Hashtable();
            tblNo20.Add( 0, m_wordCtrl.GetWord( 2100300 ) );
            tblNo20.Add( 1, m_wordCtrl.GetWord( 2100301 ) );
            tblNo20.Add( 2, m_wordCtrl.GetWord( 2100302 ) );
            tblNo20.Add( 3, m_wordCtrl.GetWord( 2100303 ) );
            tblNo20.Add( 4, m_wordCtrl.GetWord( 2100304 ) );

            // set.
            if ( true == m_tblStrings.ContainsKey( 20 ) )
            {
                // Overwriting through the indexer avoids the ArgumentException that Add would
                // raise when the base method has already registered setting 20. The else branch
                // covers the case where it has not.
                m_tblStrings[20] = tblNo20;
            }
            else
            {
                m_tblStrings.Add( 20, tblNo20 );
            }

            #endregion

            #region "No.26"

            // Setting 26 has only two values, and its ids skip 2100172, so value 1 reads the text
            // of 2100173 rather than the next id in sequence.
            Hashtable tblNo26 = new Hashtable();
            tblNo26.Add( 0, m_wordCtrl.GetWord( 2100171 ) );
            tblNo26.Add( 1, m_wordCtrl.GetWord( 2100173 ) );

            // set.
            if ( true == m_tblStrings.ContainsKey( 26 ) )
            {
                m_tblStrings[26] = tblNo26;
            }
            else
            {
                m_tblStrings.Add( 26, tblNo26 );
            }

            #endregion

            #region "No.23 Restriction dialing"

            // "Manual configuration for restricted numbers"
            Hashtable tblRestrictionDialing = new Hashtable();
            // Values 0 to 32 mostly follow word id 2100135 plus the value, so value 20 reads
            // 2100155 and value 32 reads 2100167. Value 13 is the one entry off that pattern and
            // reads 2101000.
            tblRestrictionDialing.Add( 0, m_wordCtrl.GetWord( 2100135 ) );
            tblRestrictionDialing.Add( 1, m_wordCtrl.GetWord( 2100136 ) );
            tblRestrictionDialing.Add( 2, m_wordCtrl.GetWord( 2100137 ) );
            tblRestrictionDialing.Add( 3, m_wordCtrl.GetWord( 2100138 ) );
            tblRestrictionDialing.Add( 4, m_wordCtrl.GetWord( 2100139 ) );
            tblRestrictionDialing.Add( 5, m_wordCtrl.GetWord( 2100140 ) );
            tblRestrictionDialing.Add( 6, m_wordCtrl.GetWord( 2100141 ) );
            tblRestrictionDialing.Add( 7, m_wordCtrl.GetWord( 2100142 ) );
            tblRestrictionDialing.Add( 8, m_wordCtrl.GetWord( 2100143 ) );
            tblRestrictionDialing.Add( 9, m_wordCtrl.GetWord( 2100144 ) );
            tblRestrictionDialing.Add( 10, m_wordCtrl.GetWord( 2100145 ) );
            tblRestrictionDialing.Add( 11, m_wordCtrl.GetWord( 2100146 ) );
            tblRestrictionDialing.Add( 12, m_wordCtrl.GetWord( 2100147 ) );
            tblRestrictionDialing.Add( 13, m_wordCtrl.GetWord( 2101000 ) );
            tblRestrictionDialing.Add( 14, m_wordCtrl.GetWord( 2100149 ) );
            tblRestrictionDialing.Add( 15, m_wordCtrl.GetWord( 2100150 ) );
            tblRestrictionDialing.Add( 16, m_wordCtrl.GetWord( 2100151 ) );
            tblRestrictionDialing.Add( 17, m_wordCtrl.GetWord( 2100152 ) );
            tblRestrictionDialing.Add( 18, m_wordCtrl.GetWord( 2100153 ) );
            tblRestrictionDialing.Add( 19, m_wordCtrl.GetWord( 2100154 ) );
            tblRestrictionDialing.Add( 20, m_wordCtrl.GetWord( 2100155 ) );
            tblRestrictionDialing.Add( 21, m_wordCtrl.GetWord( 2100156 ) );
            tblRestrictionDialing.Add( 22, m_wordCtrl.GetWord( 2100157 ) );
            tblRestrictionDialing.Add( 23, m_wordCtrl.GetWord( 2100158 ) );
            tblRestrictionDialing.Add( 24, m_wordCtrl.GetWord( 2100159 ) );
            tblRestrictionDialing.Add( 25, m_wordCtrl.GetWord( 2100160 ) );
            tblRestrictionDialing.Add( 26, m_wordCtrl.GetWord( 2100161 ) );
            tblRestrictionDialing.Add( 27, m_wordCtrl.GetWord( 2100162 ) );
            tblRestrictionDialing.Add( 28, m_wordCtrl.GetWord( 2100163 ) );
            tblRestrictionDialing.Add( 29, m_wordCtrl.GetWord( 2100164 ) );
            tblRestrictionDialing.Add( 30, m_wordCtrl.GetWord( 2100165 ) );
            tblRestrictionDialing.Add( 31, m_wordCtrl.GetWord( 2100166 ) );
            tblRestrictionDialing.Add( 32, m_wordCtrl.GetWord( 2100167 ) );

            // set.
            if ( true == m_tblStrings.ContainsKey( 23 ) )
            {
                // Same replace-or-add step as for setting 20, so this 33-entry table ends up as
                // setting 23's table whether or not the base method filled 23.
                m_tblStrings[23] = tblRestrictionDialing;
            }
            else
            {
                m_tblStrings.Add( 23, tblRestrictionDialing );
            }

            #endregion

            #region Table.49 Ext. 1st digit

            Hashtable tblTableExt1stDigit = new Hashtable();
            // Value 0 reads id 2000003, the same id that opens the tables for settings 69, 71 and
            // 63 further down. Values 1 to 16 read 2212149 plus the value, so value 16 gives
            // 2212165.
            tblTableExt1stDigit.Add( 0, m_wordCtrl.GetWord( 2000003 ) );
            tblTableExt1stDigit.Add( 1, m_wordCtrl.GetWord( 2212150 ) );
            tblTableExt1stDigit.Add( 2, m_wordCtrl.GetWord( 2212151 ) );
            tblTableExt1stDigit.Add( 3, m_wordCtrl.GetWord( 2212152 ) );
            tblTableExt1stDigit.Add( 4, m_wordCtrl.GetWord( 2212153 ) );
            tblTableExt1stDigit.Add( 5, m_wordCtrl.GetWord( 2212154 ) );
            tblTableExt1stDigit.Add( 6, m_wordCtrl.GetWord( 2212155 ) );
            tblTableExt1stDigit.Add( 7, m_wordCtrl.GetWord( 2212156 ) );
            tblTableExt1stDigit.Add( 8, m_wordCtrl.GetWord( 2212157 ) );
            tblTableExt1stDigit.Add( 9, m_wordCtrl.GetWord( 2212158 ) );
            tblTableExt1stDigit.Add( 10, m_wordCtrl.GetWord( 2212159 ) );
            tblTableExt1stDigit.Add( 11, m_wordCtrl.GetWord( 2212160 ) );
            tblTableExt1stDigit.Add( 12, m_wordCtrl.GetWord( 2212161 ) );
            tblTableExt1stDigit.Add( 13, m_wordCtrl.GetWord( 2212162 ) );
            tblTableExt1stDigit.Add( 14, m_wordCtrl.GetWord( 2212163 ) );
            tblTableExt1stDigit.Add( 15, m_wordCtrl.GetWord( 2212164 ) );
            tblTableExt1stDigit.Add( 16, m_wordCtrl.GetWord( 2212165 ) );

            // Add.
            m_tblStrings.Add( 49, tblTableExt1stDigit );
            // One Hashtable object is stored under nine setting numbers: 49 to 52, 73, 83, 90, 97
            // and 159. Editing it through any of them changes the text for all nine, and each of
            // these Add calls throws if its number is already present.
            m_tblStrings.Add( 50, tblTableExt1stDigit );
            m_tblStrings.Add( 51, tblTableExt1stDigit );
            m_tblStrings.Add( 52, tblTableExt1stDigit );
            m_tblStrings.Add( 73, tblTableExt1stDigit );
            m_tblStrings.Add( 83, tblTableExt1stDigit );
            m_tblStrings.Add( 90, tblTableExt1stDigit );
            m_tblStrings.Add( 97, tblTableExt1stDigit );
            m_tblStrings.Add( 159, tblTableExt1stDigit );

            #endregion

            #region Tableing Ext. extension cord

            // Used by setting 53 alone, with values 0 to 2 paired with ids 2212301 to 2212303.
            Hashtable tblTableExtExtensionCord = new Hashtable();
            tblTableExtExtensionCord.Add( 0, m_wordCtrl.GetWord( 2212301 ) );
            tblTableExtExtensionCord.Add( 1, m_wordCtrl.GetWord( 2212302 ) );
            tblTableExtExtensionCord.Add( 2, m_wordCtrl.GetWord( 2212303 ) );

            // Add.
            m_tblStrings.Add( 53, tblTableExtExtensionCord );

            #endregion

            #region Setting of Table.54. Ext Priority Setting

            // Table.54. Ext Priority Setting
            Hashtable tblTableExtPrioritySetting = new Hashtable();
            // Values 0 to 30 read 2000043 plus the value, so value 0 gives 2000043 and value 30
            // gives 2000073.
            tblTableExtPrioritySetting.Add( 0, m_wordCtrl.GetWord( 2000043 ) );
            tblTableExtPrioritySetting.Add( 1, m_wordCtrl.GetWord( 2000044 ) );
            tblTableExtPrioritySetting.Add( 2, m_wordCtrl.GetWord( 2000045 ) );
            tblTableExtPrioritySetting.Add( 3, m_wordCtrl.GetWord( 2000046 ) );
            tblTableExtPrioritySetting.Add( 4, m_wordCtrl.GetWord( 2000047 ) );
            tblTableExtPrioritySetting.Add( 5, m_wordCtrl.GetWord( 2000048 ) );
            tblTableExtPrioritySetting.Add( 6, m_wordCtrl.GetWord( 2000049 ) );
            tblTableExtPrioritySetting.Add( 7, m_wordCtrl.GetWord( 2000050 ) );
            tblTableExtPrioritySetting.Add( 8, m_wordCtrl.GetWord( 2000051 ) );
            tblTableExtPrioritySetting.Add( 9, m_wordCtrl.GetWord( 2000052 ) );
            tblTableExtPrioritySetting.Add( 10, m_wordCtrl.GetWord( 2000053 ) );
            tblTableExtPrioritySetting.Add( 11, m_wordCtrl.GetWord( 2000054 ) );
            tblTableExtPrioritySetting.Add( 12, m_wordCtrl.GetWord( 2000055 ) );
            tblTableExtPrioritySetting.Add( 13, m_wordCtrl.GetWord( 2000056 ) );
            tblTableExtPrioritySetting.Add( 14, m_wordCtrl.GetWord( 2000057 ) );
            tblTableExtPrioritySetting.Add( 15, m_wordCtrl.GetWord( 2000058 ) );
            tblTableExtPrioritySetting.Add( 16, m_wordCtrl.GetWord( 2000059 ) );
            tblTableExtPrioritySetting.Add( 17, m_wordCtrl.GetWord( 2000060 ) );
            tblTableExtPrioritySetting.Add( 18, m_wordCtrl.GetWord( 2000061 ) );
            tblTableExtPrioritySetting.Add( 19, m_wordCtrl.GetWord( 2000062 ) );
            tblTableExtPrioritySetting.Add( 20, m_wordCtrl.GetWord( 2000063 ) );
            tblTableExtPrioritySetting.Add( 21, m_wordCtrl.GetWord( 2000064 ) );
            tblTableExtPrioritySetting.Add( 22, m_wordCtrl.GetWord( 2000065 ) );
            tblTableExtPrioritySetting.Add( 23, m_wordCtrl.GetWord( 2000066 ) );
            tblTableExtPrioritySetting.Add( 24, m_wordCtrl.GetWord( 2000067 ) );
            tblTableExtPrioritySetting.Add( 25, m_wordCtrl.GetWord( 2000068 ) );
            tblTableExtPrioritySetting.Add( 26, m_wordCtrl.GetWord( 2000069 ) );
            tblTableExtPrioritySetting.Add( 27, m_wordCtrl.GetWord( 2000070 ) );
            tblTableExtPrioritySetting.Add( 28, m_wordCtrl.GetWord( 2000071 ) );
            tblTableExtPrioritySetting.Add( 29, m_wordCtrl.GetWord( 2000072 ) );
            tblTableExtPrioritySetting.Add( 30, m_wordCtrl.GetWord( 2000073 ) );

            // Ext Priority Setting(No.139, No.142)
            Hashtable tblTablePriority1 = new Hashtable();
            // Holds the same range and the same ids as the setting 54 table, except that value 0
            // reads 2000200 instead of 2000043. It is a separate object, so changing one of the
            // two tables leaves the other untouched.
            tblTablePriority1.Add( 0, m_wordCtrl.GetWord( 2000200 ) );
            tblTablePriority1.Add( 1, m_wordCtrl.GetWord( 2000044 ) );
            tblTablePriority1.Add( 2, m_wordCtrl.GetWord( 2000045 ) );
            tblTablePriority1.Add( 3, m_wordCtrl.GetWord( 2000046 ) );
            tblTablePriority1.Add( 4, m_wordCtrl.GetWord( 2000047 ) );
            tblTablePriority1.Add( 5, m_wordCtrl.GetWord( 2000048 ) );
            tblTablePriority1.Add( 6, m_wordCtrl.GetWord( 2000049 ) );
            tblTablePriority1.Add( 7, m_wordCtrl.GetWord( 2000050 ) );
            tblTablePriority1.Add( 8, m_wordCtrl.GetWord( 2000051 ) );
            tblTablePriority1.Add( 9, m_wordCtrl.GetWord( 2000052 ) );
            tblTablePriority1.Add( 10, m_wordCtrl.GetWord( 2000053 ) );
            tblTablePriority1.Add( 11, m_wordCtrl.GetWord( 2000054 ) );
            tblTablePriority1.Add( 12, m_wordCtrl.GetWord( 2000055 ) );
            tblTablePriority1.Add( 13, m_wordCtrl.GetWord( 2000056 ) );
            tblTablePriority1.Add( 14, m_wordCtrl.GetWord( 2000057 ) );
            tblTablePriority1.Add( 15, m_wordCtrl.GetWord( 2000058 ) );
            tblTablePriority1.Add( 16, m_wordCtrl.GetWord( 2000059 ) );
            tblTablePriority1.Add( 17, m_wordCtrl.GetWord( 2000060 ) );
            tblTablePriority1.Add( 18, m_wordCtrl.GetWord( 2000061 ) );
            tblTablePriority1.Add( 19, m_wordCtrl.GetWord( 2000062 ) );
            tblTablePriority1.Add( 20, m_wordCtrl.GetWord( 2000063 ) );
            tblTablePriority1.Add( 21, m_wordCtrl.GetWord( 2000064 ) );
            tblTablePriority1.Add( 22, m_wordCtrl.GetWord( 2000065 ) );
            tblTablePriority1.Add( 23, m_wordCtrl.GetWord( 2000066 ) );
            tblTablePriority1.Add( 24, m_wordCtrl.GetWord( 2000067 ) );
            tblTablePriority1.Add( 25, m_wordCtrl.GetWord( 2000068 ) );
            tblTablePriority1.Add( 26, m_wordCtrl.GetWord( 2000069 ) );
            tblTablePriority1.Add( 27, m_wordCtrl.GetWord( 2000070 ) );
            tblTablePriority1.Add( 28, m_wordCtrl.GetWord( 2000071 ) );
            tblTablePriority1.Add( 29, m_wordCtrl.GetWord( 2000072 ) );
            tblTablePriority1.Add( 30, m_wordCtrl.GetWord( 2000073 ) );

            // Add for Table.54. Ext Priority Setting.
            m_tblStrings.Add( 54, tblTableExtPrioritySetting );

            // Add for Ext Priority Setting(No.139, No.142)
            m_tblStrings.Add( 139, tblTablePriority1 );
            // Settings 139 and 142 share the tblTablePriority1 object, while setting 54 keeps its
            // own table, so the text for value 0 differs between them.
            m_tblStrings.Add( 142, tblTablePriority1 );
            #endregion

            #region "Table.55. Voicemail menu name"

            Hashtable tblVoicemailMenuName = new Hashtable();
            // Setting 55 takes three values, paired with ids 2000300 to 2000302 in order.
            tblVoicemailMenuName.Add( 0, m_wordCtrl.GetWord( 2000300 ) );
            tblVoicemailMenuName.Add( 1, m_wordCtrl.GetWord( 2000301 ) );
            tblVoicemailMenuName.Add( 2, m_wordCtrl.GetWord( 2000302 ) );

            // Add.
            m_tblStrings.Add( 55, tblVoicemailMenuName );

            #endregion "Table55. Voicemail menu name"

            #region Table.274-275

            // Values 1 to 6 read their ids in descending order, so value 1 gives 2100068 and value
            // 6 gives 2100063. Value 0 sits just below that run, at 2100062.
            Hashtable tblFWDOriginalLine = new Hashtable();
            tblFWDOriginalLine.Add( 0, m_wordCtrl.GetWord( 2100062 ) );
            tblFWDOriginalLine.Add( 1, m_wordCtrl.GetWord( 2100068 ) );
            tblFWDOriginalLine.Add( 2, m_wordCtrl.GetWord( 2100067 ) );
            tblFWDOriginalLine.Add( 3, m_wordCtrl.GetWord( 2100066 ) );
            tblFWDOriginalLine.Add( 4, m_wordCtrl.GetWord( 2100065 ) );
            tblFWDOriginalLine.Add( 5, m_wordCtrl.GetWord( 2100064 ) );
            tblFWDOriginalLine.Add( 6, m_wordCtrl.GetWord( 2100063 ) );

            // Add.
            m_tblStrings.Add( 274, tblFWDOriginalLine );
            // Settings 274 and 275 point at the same object, so they always show identical text
            // for a given value.
            m_tblStrings.Add( 275, tblFWDOriginalLine );

            #endregion

            #region Table.206 Original line of call forward to external

            Hashtable tblFWDOriginalLine206 = new Hashtable();
            // Value 0 reads id 110000002, taken from a different number range. Values 1 to 16 read
            // 2000128 plus the value, so value 5 gives 2000133 and value 16 gives 2000144.
            tblFWDOriginalLine206.Add( 0, m_wordCtrl.GetWord( 110000002 ) );
            tblFWDOriginalLine206.Add( 1, m_wordCtrl.GetWord( 2000129 ) );
            tblFWDOriginalLine206.Add( 2, m_wordCtrl.GetWord( 2000130 ) );
            tblFWDOriginalLine206.Add( 3, m_wordCtrl.GetWord( 2000131 ) );
            tblFWDOriginalLine206.Add( 4, m_wordCtrl.GetWord( 2000132 ) );
            tblFWDOriginalLine206.Add( 5, m_wordCtrl.GetWord( 2000133 ) );
            tblFWDOriginalLine206.Add( 6, m_wordCtrl.GetWord( 2000134 ) );
            tblFWDOriginalLine206.Add( 7, m_wordCtrl.GetWord( 2000135 ) );
            tblFWDOriginalLine206.Add( 8, m_wordCtrl.GetWord( 2000136 ) );
            tblFWDOriginalLine206.Add( 9, m_wordCtrl.GetWord( 2000137 ) );
            tblFWDOriginalLine206.Add( 10, m_wordCtrl.GetWord( 2000138 ) );
            tblFWDOriginalLine206.Add( 11, m_wordCtrl.GetWord( 2000139 ) );
            tblFWDOriginalLine206.Add( 12, m_wordCtrl.GetWord( 2000140 ) );
            tblFWDOriginalLine206.Add( 13, m_wordCtrl.GetWord( 2000141 ) );
            tblFWDOriginalLine206.Add( 14, m_wordCtrl.GetWord( 2000142 ) );
            tblFWDOriginalLine206.Add( 15, m_wordCtrl.GetWord( 2000143 ) );
            tblFWDOriginalLine206.Add( 16, m_wordCtrl.GetWord( 2000144 ) );

            // Add.
            m_tblStrings.Add( 206, tblFWDOriginalLine206 );

            #endregion

            #region Table.65 Internal music(Preset)

            // Value 0 reads id 2000002, and values 1 to 16 read 2100014 plus the value, so value 1
            // gives 2100015 and value 16 gives 2100030.
            Hashtable tblInternalMusicPreset = new Hashtable();
            tblInternalMusicPreset.Add( 0, m_wordCtrl.GetWord( 2000002 ) );
            tblInternalMusicPreset.Add( 1, m_wordCtrl.GetWord( 2100015 ) );
            tblInternalMusicPreset.Add( 2, m_wordCtrl.GetWord( 2100016 ) );
            tblInternalMusicPreset.Add( 3, m_wordCtrl.GetWord( 2100017 ) );
            tblInternalMusicPreset.Add( 4, m_wordCtrl.GetWord( 2100018 ) );
            tblInternalMusicPreset.Add( 5, m_wordCtrl.GetWord( 2100019 ) );
            tblInternalMusicPreset.Add( 6, m_wordCtrl.GetWord( 2100020 ) );
            tblInternalMusicPreset.Add( 7, m_wordCtrl.GetWord( 2100021 ) );
            tblInternalMusicPreset.Add( 8, m_wordCtrl.GetWord( 2100022 ) );
            tblInternalMusicPreset.Add( 9, m_wordCtrl.GetWord( 2100023 ) );
            tblInternalMusicPreset.Add( 10, m_wordCtrl.GetWord( 2100024 ) );
            tblInternalMusicPreset.Add( 11, m_wordCtrl.GetWord( 2100025 ) );
            tblInternalMusicPreset.Add( 12, m_wordCtrl.GetWord( 2100026 ) );
            tblInternalMusicPreset.Add( 13, m_wordCtrl.GetWord( 2100027 ) );
            tblInternalMusicPreset.Add( 14, m_wordCtrl.GetWord( 2100028 ) );
            tblInternalMusicPreset.Add( 15, m_wordCtrl.GetWord( 2100029 ) );
            tblInternalMusicPreset.Add( 16, m_wordCtrl.GetWord( 2100030 ) );

            // Add.
            m_tblStrings.Add( 65, tblInternalMusicPreset );
            // The preset music table is shared by settings 65, 76, 84, 91 and 103.
            m_tblStrings.Add( 76, tblInternalMusicPreset );
            m_tblStrings.Add( 84, tblInternalMusicPreset );
            m_tblStrings.Add( 91, tblInternalMusicPreset );
            m_tblStrings.Add( 103, tblInternalMusicPreset );

            #endregion

            #region Table.69 MOH time out Preset General

            // Value 0 reads id 2000003, and values 1 to 16 read 2232099 plus the value, so value
            // 16 gives 2232115.
            Hashtable tblMohTimeOutPresetGeneral = new Hashtable();
            tblMohTimeOutPresetGeneral.Add( 0, m_wordCtrl.GetWord( 2000003 ) );
            tblMohTimeOutPresetGeneral.Add( 1, m_wordCtrl.GetWord( 2232100 ) );
            tblMohTimeOutPresetGeneral.Add( 2, m_wordCtrl.GetWord( 2232101 ) );
            tblMohTimeOutPresetGeneral.Add( 3, m_wordCtrl.GetWord( 2232102 ) );
            tblMohTimeOutPresetGeneral.Add( 4, m_wordCtrl.GetWord( 2232103 ) );
            tblMohTimeOutPresetGeneral.Add( 5, m_wordCtrl.GetWord( 2232104 ) );
            tblMohTimeOutPresetGeneral.Add( 6, m_wordCtrl.GetWord( 2232105 ) );
            tblMohTimeOutPresetGeneral.Add( 7, m_wordCtrl.GetWord( 2232106 ) );
            tblMohTimeOutPresetGeneral.Add( 8, m_wordCtrl.GetWord( 2232107 ) );
            tblMohTimeOutPresetGeneral.Add( 9, m_wordCtrl.GetWord( 2232108 ) );
            tblMohTimeOutPresetGeneral.Add( 10, m_wordCtrl.GetWord( 2232109 ) );
            tblMohTimeOutPresetGeneral.Add( 11, m_wordCtrl.GetWord( 2232110 ) );
            tblMohTimeOutPresetGeneral.Add( 12, m_wordCtrl.GetWord( 2232111 ) );
            tblMohTimeOutPresetGeneral.Add( 13, m_wordCtrl.GetWord( 2232112 ) );
            tblMohTimeOutPresetGeneral.Add( 14, m_wordCtrl.GetWord( 2232113 ) );
            tblMohTimeOutPresetGeneral.Add( 15, m_wordCtrl.GetWord( 2232114 ) );
            tblMohTimeOutPresetGeneral.Add( 16, m_wordCtrl.GetWord( 2232115 ) );

            // Add.
            m_tblStrings.Add( 69, tblMohTimeOutPresetGeneral );
            // Settings 69, 80 and 98 share this object.
            m_tblStrings.Add( 80, tblMohTimeOutPresetGeneral );
            m_tblStrings.Add( 98, tblMohTimeOutPresetGeneral );

            #endregion

            #region Table.71 Comeback music

            // Three values: 0 reads 2000003, and 1 and 2 read 2232200 and 2232201.
            Hashtable tblComebackMusic = new Hashtable();
            tblComebackMusic.Add( 0, m_wordCtrl.GetWord( 2000003 ) );
            tblComebackMusic.Add( 1, m_wordCtrl.GetWord( 2232200 ) );
            tblComebackMusic.Add( 2, m_wordCtrl.GetWord( 2232201 ) );

            // Add.
            m_tblStrings.Add( 71, tblComebackMusic );
            // Shared by settings 71, 82, 89 and 96.
            m_tblStrings.Add( 82, tblComebackMusic );
            m_tblStrings.Add( 89, tblComebackMusic );
            m_tblStrings.Add( 96, tblComebackMusic );

            #endregion

            #region "Table.72 WAKE UP TIME 1"

            // Setting 72 takes two values, read from ids 2232150 and 2232151.
            Hashtable tblWAKE_UP_TIME_1 = new Hashtable();
            tblWAKE_UP_TIME_1.Add( 0, m_wordCtrl.GetWord( 2232150 ) );
            tblWAKE_UP_TIME_1.Add( 1, m_wordCtrl.GetWord( 2232151 ) );

            // Add.
            m_tblStrings.Add( 72, tblWAKE_UP_TIME_1 );

            #endregion "Table.72 WAKE UP TIME 1"

            #region "Table.63"

            // The keys are not contiguous: only 0, 2, 5, 10, 20, 30, 33, 35 and 37 have text. The
            // Hashtable indexer returns null for any other value, such as 1 or 15.
            Hashtable tblDayOfTheWeek = new Hashtable();
            tblDayOfTheWeek.Add( 0, m_wordCtrl.GetWord( 2000003 ) );
            tblDayOfTheWeek.Add( 2, m_wordCtrl.GetWord( 2233051 ) );
            tblDayOfTheWeek.Add( 5, m_wordCtrl.GetWord( 2233052 ) );
            tblDayOfTheWeek.Add( 10, m_wordCtrl.GetWord( 2233053 ) );
            tblDayOfTheWeek.Add( 20, m_wordCtrl.GetWord( 2233054 ) );
            tblDayOfTheWeek.Add( 30, m_wordCtrl.GetWord( 2233055 ) );
            tblDayOfTheWeek.Add( 33, m_wordCtrl.GetWord( 2233056 ) );
            tblDayOfTheWeek.Add( 35, m_wordCtrl.GetWord( 2233057 ) );
            tblDayOfTheWeek.Add( 37, m_wordCtrl.GetWord( 2233058 ) );

            // Add.
            m_tblStrings.Add( 63, tblDayOfTheWeek );

            #endregion"Table.63"

            #region "Table.64 Ring repeat"

            // Keys start at 2, so values 0 and 1 have no text. Values 2 to 10 read 2233099 plus
            // the value, so 10 gives 2233109.
            Hashtable tblRingrepeat = new Hashtable();
            tblRingrepeat.Add( 2, m_wordCtrl.GetWord( 2233101 ) );
            tblRingrepeat.Add( 3, m_wordCtrl.GetWord( 2233102 ) );
            tblRingrepeat.Add( 4, m_wordCtrl.GetWord( 2233103 ) );
            tblRingrepeat.Add( 5, m_wordCtrl.GetWord( 2233104 ) );
            tblRingrepeat.Add( 6, m_wordCtrl.GetWord( 2233105 ) );
            tblRingrepeat.Add( 7, m_wordCtrl.GetWord( 2233106 ) );
            tblRingrepeat.Add( 8, m_wordCtrl.GetWord( 2233107 ) );
            tblRingrepeat.Add( 9, m_wordCtrl.GetWord( 2233108 ) );
            tblRingrepeat.Add( 10, m_wordCtrl.GetWord( 2233109 ) );

            // Add.
            m_tblStrings.Add( 64, tblRingrepeat );

            #endregion

            #region On/Off

            // All seventeen settings in this region store the same m_tblStrOnOff value, which is
            // set elsewhere. Whatever that field holds when this line runs is what they all get,
            // and a null would simply be stored as each setting's table, since Hashtable accepts
            // null values.
            m_tblStrings.Add( 47, m_tblStrOnOff );
            m_tblStrings.Add( 48, m_tblStrOnOff );
            m_tblStrings.Add( 66, m_tblStrOnOff );
            m_tblStrings.Add( 77, m_tblStrOnOff );
            m_tblStrings.Add( 106, m_tblStrOnOff );
            m_tblStrings.Add( 85, m_tblStrOnOff );
            m_tblStrings.Add( 92, m_tblStrOnOff );
            m_tblStrings.Add( 99, m_tblStrOnOff );
            m_tblStrings.Add( 101, m_tblStrOnOff );
            m_tblStrings.Add( 158, m_tblStrOnOff );
            m_tblStrings.Add( 160, m_tblStrOnOff );
            m_tblStrings.Add( 161, m_tblStrOnOff );
            m_tblStrings.Add( 162, m_tblStrOnOff );
            m_tblStrings.Add( 164, m_tblStrOnOff );
            m_tblStrings.Add( 171, m_tblStrOnOff );
            m_tblStrings.Add( 180, m_tblStrOnOff );
            m_tblStrings.Add( 181, m_tblStrOnOff );

            #endregion

            #region "Table.60, 134, 136, 140, 143 Transfer FWD"

            Hashtable tblForwardNoResponse = new Hashtable();
            // Values 0 to 4 read ids 2271151 to 2271155. The same ids are built again into the
            // separate tblTable313 object for setting 313.
            tblForwardNoResponse.Add( 0, m_wordCtrl.GetWord( 2271151 ) );
            tblForwardNoResponse.Add( 1, m_wordCtrl.GetWord( 2271152 ) );
            tblForwardNoResponse.Add( 2, m_wordCtrl.GetWord( 2271153 ) );
            tblForwardNoResponse.Add( 3, m_wordCtrl.GetWord( 2271154 ) );
            tblForwardNoResponse.Add( 4, m_wordCtrl.GetWord( 2271155 ) );

            // Add.
            m_tblStrings.Add( 60, tblForwardNoResponse );
            // Settings 60, 134, 136, 140 and 143 all share this one object.
            m_tblStrings.Add( 134, tblForwardNoResponse );
            m_tblStrings.Add( 136, tblForwardNoResponse );
            m_tblStrings.Add( 140, tblForwardNoResponse );
            m_tblStrings.Add( 143, tblForwardNoResponse );

            #endregion

            #region "Table.130 Output number when an emergency call."

            Hashtable tblEmergencyOutputNumber = new Hashtable();
            // Setting 130 takes three values, paired with ids 2241500 to 2241502.
            tblEmergencyOutputNumber.Add( 0, m_wordCtrl.GetWord( 2241500 ) );
            tblEmergencyOutputNumber.Add( 1, m_wordCtrl.GetWord( 2241501 ) );
            tblEmergencyOutputNumber.Add( 2, m_wordCtrl.GetWord( 2241502 ) );

            // Add.
            m_tblStrings.Add( 130, tblEmergencyOutputNumber );

            #endregion

            #region "Table.155 Display real-time step-by-step."

            // Table.155 Display real-time step-by-step.
            Hashtable tblCallRecordDisplay = new Hashtable();
            // Values 0 to 3 are paired with ids 2254010 to 2254013. The table is registered under
            // setting 154 as well as 155.
            tblCallRecordDisplay.Add( 0, m_wordCtrl.GetWord( 2254010 ) );
            tblCallRecordDisplay.Add( 1, m_wordCtrl.GetWord( 2254011 ) );
            tblCallRecordDisplay.Add( 2, m_wordCtrl.GetWord( 2254012 ) );
            tblCallRecordDisplay.Add( 3, m_wordCtrl.GetWord( 2254013 ) );

            // Add.
            m_tblStrings.Add( 154, tblCallRecordDisplay );
            // Settings 154 and 155 share the object, so they give the same text for a given value.
            m_tblStrings.Add( 155, tblCallRecordDisplay );

            #endregion

            #region "Table.156 Start time of display of the call-up."

            // Table.156 Start time of display of the call-up
            Hashtable tblCallRecordDisplayStartTime = new Hashtable();
            // Setting 156 takes values 0 to 2, read from ids 2254110 to 2254112.
            tblCallRecordDisplayStartTime.Add( 0, m_wordCtrl.GetWord( 2254110 ) );
            tblCallRecordDisplayStartTime.Add( 1, m_wordCtrl.GetWord( 2254111 ) );
            tblCallRecordDisplayStartTime.Add( 2, m_wordCtrl.GetWord( 2254112 ) );

            // Add.
            m_tblStrings.Add( 156, tblCallRecordDisplayStartTime );

            #endregion

            #region Table.163 Minimum time of call record display

            //  Table.163 Minimum time of call record display.
            Hashtable tblPrintRecord = new Hashtable();
            // Values 0 to 20 are contiguous: value 0 reads 2000000, and 1 to 20 read 2254230 plus
            // the value, so 20 gives 2254250.
            tblPrintRecord.Add( 0, m_wordCtrl.GetWord( 2000000 ) );
            tblPrintRecord.Add( 1, m_wordCtrl.GetWord( 2254231 ) );
            tblPrintRecord.Add( 2, m_wordCtrl.GetWord( 2254232 ) );
            tblPrintRecord.Add( 3, m_wordCtrl.GetWord( 2254233 ) );
            tblPrintRecord.Add( 4, m_wordCtrl.GetWord( 2254234 ) );
            tblPrintRecord.Add( 5, m_wordCtrl.GetWord( 2254235 ) );
            tblPrintRecord.Add( 6, m_wordCtrl.GetWord( 2254236 ) );
            tblPrintRecord.Add( 7, m_wordCtrl.GetWord( 2254237 ) );
            tblPrintRecord.Add( 8, m_wordCtrl.GetWord( 2254238 ) );
            tblPrintRecord.Add( 9, m_wordCtrl.GetWord( 2254239 ) );
            tblPrintRecord.Add( 10, m_wordCtrl.GetWord( 2254240 ) );
            tblPrintRecord.Add( 11, m_wordCtrl.GetWord( 2254241 ) );
            tblPrintRecord.Add( 12, m_wordCtrl.GetWord( 2254242 ) );
            tblPrintRecord.Add( 13, m_wordCtrl.GetWord( 2254243 ) );
            tblPrintRecord.Add( 14, m_wordCtrl.GetWord( 2254244 ) );
            tblPrintRecord.Add( 15, m_wordCtrl.GetWord( 2254245 ) );
            tblPrintRecord.Add( 16, m_wordCtrl.GetWord( 2254246 ) );
            tblPrintRecord.Add( 17, m_wordCtrl.GetWord( 2254247 ) );
            tblPrintRecord.Add( 18, m_wordCtrl.GetWord( 2254248 ) );
            tblPrintRecord.Add( 19, m_wordCtrl.GetWord( 2254249 ) );
            tblPrintRecord.Add( 20, m_wordCtrl.GetWord( 2254250 ) );                                                   // 0x14
            // From here the keys are added out of numeric order and 21 is skipped. Insertion order
            // does not affect Hashtable lookups, so only the pairs matter: value 22 reads 2254253,
            // value 25 reads 2254259, and value 21 looks up null.
            tblPrintRecord.Add( 26, m_wordCtrl.GetWord( 2254251 ) );                   // 0x1a
            tblPrintRecord.Add( 27, m_wordCtrl.GetWord( 2254252 ) );                  // 0x1b
            tblPrintRecord.Add( 22, m_wordCtrl.GetWord( 2254253 ) );                        // 0x16
            tblPrintRecord.Add( 23, m_wordCtrl.GetWord( 2254254 ) );               // 0x17
            tblPrintRecord.Add( 24, m_wordCtrl.GetWord( 2254255 ) );                  // 0x18
            tblPrintRecord.Add( 28, m_wordCtrl.GetWord( 2254256 ) );                 // 0x1c
            tblPrintRecord.Add( 29, m_wordCtrl.GetWord( 2254257 ) );                 // 0x1d
            tblPrintRecord.Add( 30, m_wordCtrl.GetWord( 2254258 ) );                // 0x1e
            tblPrintRecord.Add( 25, m_wordCtrl.GetWord( 2254259 ) );                    // 0x19
            tblPrintRecord.Add( 31, m_wordCtrl.GetWord( 2254260 ) );                  // 0x1f

            // Add.
            m_tblStrings.Add( 163, tblPrintRecord );
            // Seven setting numbers share this object: 163, 165, 172, 173, 343, 356 and 368.
            m_tblStrings.Add( 165, tblPrintRecord );
            m_tblStrings.Add( 172, tblPrintRecord );
            m_tblStrings.Add( 173, tblPrintRecord );
            m_tblStrings.Add( 343, tblPrintRecord );
            m_tblStrings.Add( 356, tblPrintRecord );
            m_tblStrings.Add( 368, tblPrintRecord );

            #endregion

            #region "No.168 Simple record printing line"

            Hashtable tblSimplePrint = new Hashtable();
            // Only the values 2, 3, 5, 10 and 20 have text, paired with ids 2254331 to 2254335 in
            // that order. Values 0, 1, 4 and any number between the listed ones look up null.
            tblSimplePrint.Add( 2, m_wordCtrl.GetWord( 2254331 ) );
            tblSimplePrint.Add( 3, m_wordCtrl.GetWord( 2254332 ) );
            tblSimplePrint.Add( 5, m_wordCtrl.GetWord( 2254333 ) );
            tblSimplePrint.Add( 10, m_wordCtrl.GetWord( 2254334 ) );
            tblSimplePrint.Add( 20, m_wordCtrl.GetWord( 2254335 ) );

            // Add.
            m_tblStrings.Add( 168, tblSimplePrint );
            // Settings 168, 176, 186 and 188 share this table.
            m_tblStrings.Add( 176, tblSimplePrint );
            m_tblStrings.Add( 186, tblSimplePrint );
            m_tblStrings.Add( 188, tblSimplePrint );

            #endregion

            #region "No.169 Type of simple record printing"

            Hashtable tblTypeOfSimplePrint = new Hashtable();
            // Three values, 0 to 2, paired with ids 2254401 to 2254403. The table is shared by
            // settings 169 and 177.
            tblTypeOfSimplePrint.Add( 0, m_wordCtrl.GetWord( 2254401 ) );
            tblTypeOfSimplePrint.Add( 1, m_wordCtrl.GetWord( 2254402 ) );
            tblTypeOfSimplePrint.Add( 2, m_wordCtrl.GetWord( 2254403 ) );

            // Add.
            m_tblStrings.Add( 169, tblTypeOfSimplePrint );
            m_tblStrings.Add( 177, tblTypeOfSimplePrint );

            #endregion

            #region "No.170 To display an unanswered call"

            Hashtable tblUnansweredCalls = new Hashtable();
            // Setting 170 has two values, read from ids 2254431 and 2254432.
            tblUnansweredCalls.Add( 0, m_wordCtrl.GetWord( 2254431 ) );
            tblUnansweredCalls.Add( 1, m_wordCtrl.GetWord( 2254432 ) );

            // Add.
            m_tblStrings.Add( 170, tblUnansweredCalls );

            #endregion

            #region "No.182 Voicemail extension wire"

            Hashtable tblVoicemailExt = new Hashtable();
            // Setting 182 has two values, read from ids 2100060 and 2100061.
            tblVoicemailExt.Add( 0, m_wordCtrl.GetWord( 2100060 ) );
            tblVoicemailExt.Add( 1, m_wordCtrl.GetWord( 2100061 ) );

            // Add.
            m_tblStrings.Add( 182, tblVoicemailExt );

            #endregion

            #region "No.183 Save length"

            Hashtable tblRecordTime = new Hashtable();
            // Values 0 to 16 use exactly the ids of the setting 163 table: 2000000, then 2254231
            // to 2254246. Values 17 to 20 switch to 2254650 to 2254653, so value 17 reads 2254650
            // here but 2254247 there. That difference is why the two tables are separate objects.
            tblRecordTime.Add( 0, m_wordCtrl.GetWord( 2000000 ) );
            tblRecordTime.Add( 1, m_wordCtrl.GetWord( 2254231 ) );
            tblRecordTime.Add( 2, m_wordCtrl.GetWord( 2254232 ) );
            tblRecordTime.Add( 3, m_wordCtrl.GetWord( 2254233 ) );
            tblRecordTime.Add( 4, m_wordCtrl.GetWord( 2254234 ) );
            tblRecordTime.Add( 5, m_wordCtrl.GetWord( 2254235 ) );
            tblRecordTime.Add( 6, m_wordCtrl.GetWord( 2254236 ) );
            tblRecordTime.Add( 7, m_wordCtrl.GetWord( 2254237 ) );
            tblRecordTime.Add( 8, m_wordCtrl.GetWord( 2254238 ) );
            tblRecordTime.Add( 9, m_wordCtrl.GetWord( 2254239 ) );
            tblRecordTime.Add( 10, m_wordCtrl.GetWord( 2254240 ) );
            tblRecordTime.Add( 11, m_wordCtrl.GetWord( 2254241 ) );
            tblRecordTime.Add( 12, m_wordCtrl.GetWord( 2254242 ) );
            tblRecordTime.Add( 13, m_wordCtrl.GetWord( 2254243 ) );
            tblRecordTime.Add( 14, m_wordCtrl.GetWord( 2254244 ) );
            tblRecordTime.Add( 15, m_wordCtrl.GetWord( 2254245 ) );
            tblRecordTime.Add( 16, m_wordCtrl.GetWord( 2254246 ) );
            tblRecordTime.Add( 17, m_wordCtrl.GetWord( 2254650 ) );
            tblRecordTime.Add( 18, m_wordCtrl.GetWord( 2254651 ) );
            tblRecordTime.Add( 19, m_wordCtrl.GetWord( 2254652 ) );
            tblRecordTime.Add( 20, m_wordCtrl.GetWord( 2254653 ) );

            // Add.
            m_tblStrings.Add( 183, tblRecordTime );
            // Settings 183 and 187 share this table.
            m_tblStrings.Add( 187, tblRecordTime );

            #endregion // No.183 Save length

            #region "No.211 DVR message recording time-out timer"

            Hashtable tblDvrMessageRecordingTimeoutTimer = new Hashtable();
            // Keys run from 65 to 81 rather than from 0, and each reads 2100021 plus the value, so
            // 65 gives 2100086 and 81 gives 2100102. Any value below 65 or above 81 looks up null.
            tblDvrMessageRecordingTimeoutTimer.Add( 65, m_wordCtrl.GetWord( 2100086 ) );
            tblDvrMessageRecordingTimeoutTimer.Add( 66, m_wordCtrl.GetWord( 2100087 ) );
            tblDvrMessageRecordingTimeoutTimer.Add( 67, m_wordCtrl.GetWord( 2100088 ) );
            tblDvrMessageRecordingTimeoutTimer.Add( 68, m_wordCtrl.GetWord( 2100089 ) );
            tblDvrMessageRecordingTimeoutTimer.Add( 69, m_wordCtrl.GetWord( 2100090 ) );
            tblDvrMessageRecordingTimeoutTimer.Add( 70, m_wordCtrl.GetWord( 2100091 ) );
            tblDvrMessageRecordingTimeoutTimer.Add( 71, m_wordCtrl.GetWord( 2100092 ) );
            tblDvrMessageRecordingTimeoutTimer.Add( 72, m_wordCtrl.GetWord( 2100093 ) );
            tblDvrMessageRecordingTimeoutTimer.Add( 73, m_wordCtrl.GetWord( 2100094 ) );
            tblDvrMessageRecordingTimeoutTimer.Add( 74, m_wordCtrl.GetWord( 2100095 ) );
            tblDvrMessageRecordingTimeoutTimer.Add( 75, m_wordCtrl.GetWord( 2100096 ) );
            tblDvrMessageRecordingTimeoutTimer.Add( 76, m_wordCtrl.GetWord( 2100097 ) );
            tblDvrMessageRecordingTimeoutTimer.Add( 77, m_wordCtrl.GetWord( 2100098 ) );
            tblDvrMessageRecordingTimeoutTimer.Add( 78, m_wordCtrl.GetWord( 2100099 ) );
            tblDvrMessageRecordingTimeoutTimer.Add( 79, m_wordCtrl.GetWord( 2100100 ) );
            tblDvrMessageRecordingTimeoutTimer.Add( 80, m_wordCtrl.GetWord( 2100101 ) );
            tblDvrMessageRecordingTimeoutTimer.Add( 81, m_wordCtrl.GetWord( 2100102 ) );

            // Add.
            m_tblStrings.Add( 211, tblDvrMessageRecordingTimeoutTimer );

            #endregion

            #region "No.252 VoiceMail Unique"

            Hashtable tblVoiceMailUnique = new Hashtable();
            // Value 0 reads 2100500, and values 1 to 6 read 2100504 plus the value, so ids 2100501
            // to 2100504 are never used here.
            tblVoiceMailUnique.Add( 0, m_wordCtrl.GetWord( 2100500 ) );
            tblVoiceMailUnique.Add( 1, m_wordCtrl.GetWord( 2100505 ) );
            tblVoiceMailUnique.Add( 2, m_wordCtrl.GetWord( 2100506 ) );
            tblVoiceMailUnique.Add( 3, m_wordCtrl.GetWord( 2100507 ) );
            tblVoiceMailUnique.Add( 4, m_wordCtrl.GetWord( 2100508 ) );
            tblVoiceMailUnique.Add( 5, m_wordCtrl.GetWord( 2100509 ) );
            tblVoiceMailUnique.Add( 6, m_wordCtrl.GetWord( 2100510 ) );

            // Add.
            if ( true == m_tblStrings.ContainsKey( 252 ) )
            {
                // Replaced rather than added, so this table takes the place of anything the base
                // method left under setting 252.
                m_tblStrings[252] = tblVoiceMailUnique;
            }
            else
            {
                m_tblStrings.Add( 252, tblVoiceMailUnique );
            }
            #endregion

            #region Table.311-314.

            Hashtable tblTable311 = new Hashtable();
            // Setting 311 has two values, read from ids 2271051 and 2271052.
            tblTable311.Add( 0, m_wordCtrl.GetWord( 2271051 ) );
            tblTable311.Add( 1, m_wordCtrl.GetWord( 2271052 ) );

            Hashtable tblTable312 = new Hashtable();
            // Only the values 6, 7, 8, 11 and 13 have text, paired in step with ids 2271101 to
            // 2271105, so value 11 reads 2271104.
            tblTable312.Add( 6, m_wordCtrl.GetWord( 2271101 ) );
            tblTable312.Add( 7, m_wordCtrl.GetWord( 2271102 ) );
            tblTable312.Add( 8, m_wordCtrl.GetWord( 2271103 ) );
            tblTable312.Add( 11, m_wordCtrl.GetWord( 2271104 ) );
            tblTable312.Add( 13, m_wordCtrl.GetWord( 2271105 ) );

            // Holds the same five ids as tblForwardNoResponse but is built as its own object.
            // Setting 313 therefore shares nothing with 60, 134, 136, 140 or 143.
            Hashtable tblTable313 = new Hashtable();
            tblTable313.Add( 0, m_wordCtrl.GetWord( 2271151 ) );
            tblTable313.Add( 1, m_wordCtrl.GetWord( 2271152 ) );
            tblTable313.Add( 2, m_wordCtrl.GetWord( 2271153 ) );
            tblTable313.Add( 3, m_wordCtrl.GetWord( 2271154 ) );
            tblTable313.Add( 4, m_wordCtrl.GetWord( 2271155 ) );

            Hashtable tblTable314 = new Hashtable();
            // Keys start at 1, with value n reading 2271200 plus n. Value 0 has no entry.
            tblTable314.Add( 1, m_wordCtrl.GetWord( 2271201 ) );
            tblTable314.Add( 2, m_wordCtrl.GetWord( 2271202 ) );
            tblTable314.Add( 3, m_wordCtrl.GetWord( 2271203 ) );
            tblTable314.Add( 4, m_wordCtrl.GetWord( 2271204 ) );
            tblTable314.Add( 5, m_wordCtrl.GetWord( 2271205 ) );

            // Add.
            m_tblStrings.Add( 311, tblTable311 );
            m_tblStrings.Add( 312, tblTable312 );
            m_tblStrings.Add( 313, tblTable313 );
            m_tblStrings.Add( 314, tblTable314 );

            #endregion

            #region Table.315 Switch for record display (Extension).

            Hashtable tblRecordForLine = new Hashtable();
            // Setting 315 takes values 0 to 2, paired with ids 2255050 to 2255052.
            tblRecordForLine.Add( 0, m_wordCtrl.GetWord( 2255050 ) );
            tblRecordForLine.Add( 1, m_wordCtrl.GetWord( 2255051 ) );
            tblRecordForLine.Add( 2, m_wordCtrl.GetWord( 2255052 ) );

            // Add.
            m_tblStrings.Add( 315, tblRecordForLine );

            #endregion

            #region Table.316 No. of ports of main extension.

            Hashtable tblSpaceExtra = new Hashtable();
            // Value 0 reads 2000002, the same id as value 0 of the preset music table. Values 1 to
            // 3 read 2255099 plus the value.
            tblSpaceExtra.Add( 0, m_wordCtrl.GetWord( 2000002 ) );
            tblSpaceExtra.Add( 1, m_wordCtrl.GetWord( 2255100 ) );
            tblSpaceExtra.Add( 2, m_wordCtrl.GetWord( 2255101 ) );
            tblSpaceExtra.Add( 3, m_wordCtrl.GetWord( 2255102 ) );

            // Add.
            m_tblStrings.Add( 316, tblSpaceExtra );

            #endregion

            #region Table.317-331.

            Hashtable tblSpaceMainExtNo = new Hashtable();

            // These entries are literal number text rather than word ids, and the list has no
            // entry for 0.
            for ( int vtblLoop = 1; vtblLoop <= 99; vtblLoop++ )
            {
                // The custom format 000 pads to three digits, so 7 becomes 007 and 42 becomes 042.
                // The largest value, 99, becomes 099.
                tblSpaceMainExtNo.Add( vtblLoop, vtblLoop.ToString( "000" ) );
            }

            Hashtable tblRelayGain = new Hashtable();
            // Values 0 to 4 are paired with ids 2255300 to 2255304. The object is registered under
            // both 319 and 327.
            tblRelayGain.Add( 0, m_wordCtrl.GetWord( 2255300 ) );
            tblRelayGain.Add( 1, m_wordCtrl.GetWord( 2255301 ) );
            tblRelayGain.Add( 2, m_wordCtrl.GetWord( 2255302 ) );
            tblRelayGain.Add( 3, m_wordCtrl.GetWord( 2255303 ) );
            tblRelayGain.Add( 4, m_wordCtrl.GetWord( 2255304 ) );

            Hashtable tblNoisePrevention = new Hashtable();
            // Value 1 is added first and reads the lower id, 2255350, while value 0 reads 2255351.
            // The insertion order has no effect on lookups.
            tblNoisePrevention.Add( 1, m_wordCtrl.GetWord( 2255350 ) );
            tblNoisePrevention.Add( 0, m_wordCtrl.GetWord( 2255351 ) );

            Hashtable tblDPPulseMakeRate = new Hashtable();
            tblDPPulseMakeRate.Add( 0, m_wordCtrl.GetWord( 2255400 ) );
            tblDPPulseMakeRate.Add( 1, m_wordCtrl.GetWord( 2255401 ) );
            tblDPPulseMakeRate.Add( 2, m_wordCtrl.GetWord( 2255402 ) );

            Hashtable tblSecondaryWordLine = new Hashtable();
            tblSecondaryWordLine.Add( 0, m_wordCtrl.GetWord( 2255450 ) );
            tblSecondaryWordLine.Add( 1, m_wordCtrl.GetWord( 2255451 ) );

            Hashtable tblDisconnectNumber = new Hashtable();
            // Setting 323 holds only value 0, so any other value looks up null in it.
            tblDisconnectNumber.Add( 0, m_wordCtrl.GetWord( 2000002 ) );

            Hashtable tblDisconnectNumberFixed = new Hashtable();
            // Setting 324 holds only value 2, read from id 2255500.
            tblDisconnectNumberFixed.Add( 2, m_wordCtrl.GetWord( 2255500 ) );

            Hashtable tblDisconnectNumberList = new Hashtable();

            // Setting 325 lists 1 to 999 as unpadded decimal text, adding 999 entries one at a
            // time, so 5 becomes 5 and 999 stays 999. There is no entry for 0.
            for ( int vtblLoop = 1; vtblLoop <= 999; vtblLoop++ )
            {
                tblDisconnectNumberList.Add( vtblLoop, vtblLoop.ToString() );
            }

            Hashtable tblPickupTimeValue = new Hashtable();
            // The pickup time table is used by setting 326, while the line pickup table just below
            // is used by setting 328. Each has two values read from its own pair of ids.
            tblPickupTimeValue.Add( 0, m_wordCtrl.GetWord( 2256100 ) );
            tblPickupTimeValue.Add( 1, m_wordCtrl.GetWord( 2256101 ) );

            Hashtable tblLinePickupTimeValue = new Hashtable();
            tblLinePickupTimeValue.Add( 0, m_wordCtrl.GetWord( 2256200 ) );
            tblLinePickupTimeValue.Add( 1, m_wordCtrl.GetWord( 2256201 ) );

            // Add.
            m_tblStrings.Add( 317, tblSpaceMainExtNo );
            // Settings 317 and 318 share the zero-padded number list.
            m_tblStrings.Add( 318, tblSpaceMainExtNo );
            m_tblStrings.Add( 319, tblRelayGain );
            m_tblStrings.Add( 320, tblNoisePrevention );
            m_tblStrings.Add( 321, tblDPPulseMakeRate );
            m_tblStrings.Add( 322, tblSecondaryWordLine );
            // Settings 323, 324 and 325 each get a different table with no keys in common, one for
            // value 0, one for value 2 and one for 1 to 999.
            m_tblStrings.Add( 323, tblDisconnectNumber );
            m_tblStrings.Add( 324, tblDisconnectNumberFixed );
            m_tblStrings.Add( 325, tblDisconnectNumberList );
            m_tblStrings.Add( 326, tblPickupTimeValue );
            // From 327 to 331 the objects of 319 to 322 are reused: 327 shares relay gain with
            // 319, 329 shares noise prevention with 320, 330 shares the DP pulse make rate with
            // 321, and 331 shares the secondary table with 322. Setting 328 takes the line pickup
            // table instead.
            m_tblStrings.Add( 327, tblRelayGain );
            m_tblStrings.Add( 328, tblLinePickupTimeValue );
            m_tblStrings.Add( 329, tblNoisePrevention );
            m_tblStrings.Add( 330, tblDPPulseMakeRate );
            m_tblStrings.Add( 331, tblSecondaryWordLine );

            #endregion

            #region Table.336.

            Hashtable tblOutsideSideCallConf = new Hashtable();
            // Value 0 reads 2000002, and values 1 to 6 read 2281100 plus the value, so 6 gives
            // 2281106.
            tblOutsideSideCallConf.Add( 0, m_wordCtrl.GetWord( 2000002 ) );
            tblOutsideSideCallConf.Add( 1, m_wordCtrl.GetWord( 2281101 ) );
            tblOutsideSideCallConf.Add( 2, m_wordCtrl.GetWord( 2281102 ) );
            tblOutsideSideCallConf.Add( 3, m_wordCtrl.GetWord( 2281103 ) );
            tblOutsideSideCallConf.Add( 4, m_wordCtrl.GetWord( 2281104 ) );
            tblOutsideSideCallConf.Add( 5, m_wordCtrl.GetWord( 2281105 ) );
            tblOutsideSideCallConf.Add( 6, m_wordCtrl.GetWord( 2281106 ) );

            // Add.
            m_tblStrings.Add( 336, tblOutsideSideCallConf );
            #endregion

            // Table.403.
            Hashtable tblGeneration = new Hashtable();
            // Value 0 reads id 6000299, and values 1 to 5 read 6200499 plus the value, so 5 gives
            // 6200504.
            tblGeneration.Add( 0, m_wordCtrl.GetWord( 6000299 ) );
            tblGeneration.Add( 1, m_wordCtrl.GetWord( 6200500 ) );
            tblGeneration.Add( 2, m_wordCtrl.GetWord( 6200501 ) );
            tblGeneration.Add( 3, m_wordCtrl.GetWord( 6200502 ) );
            tblGeneration.Add( 4, m_wordCtrl.GetWord( 6200503 ) );
            tblGeneration.Add( 5, m_wordCtrl.GetWord( 6200504 ) );

            // Add.
            if ( true == m_tblStrings.ContainsKey( 403 ) )
            {
                // Replace-or-add, so setting 403 holds this table whatever the base method stored
                // under it. This is the last write in the method, so nothing else here changes it.
                m_tblStrings[403] = tblGeneration;
            }
            else
            {
                m_tblStrings.Add( 403, tblGeneration );
            }
        }
    }
}
