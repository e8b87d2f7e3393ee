/*
 * Loads the DNS settings from MainApp.PropRec into a page whose edit controls the designer leaves
 * disabled. On load it splits the stored primary and secondary dotted addresses into four octet
 * boxes each. It then fills the DNS combo with options picked by the PPPoE flag, selects the
 * stored enable value, and shows the domain name. GetIpAddress and SetIpAddress convert between
 * byte-array property values and the same per-octet boxes.
 */
using System;
using System.Windows.Forms;

using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.PropEditorNV;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecHD600
{

    public partial class PageRecNetDns : CommonPageSetup
    {
        protected const int PORT_CNT = 3;
        protected const string EXCLUSION_IP = "0.0.0.0";

        /// <summary>
        /// InitializeComponent must run first because it creates the labels; their designer text is
        /// then replaced with strings looked up by word id.
        /// </summary>
        public PageRecNetDns()
        {
            InitializeComponent();
            this.labelDns.Text = MainApp.GetWordString((int)WordIds.Dns);
            this.labelPrimaryAdr.Text = MainApp.GetWordString((int)WordIds.PrimaryAdr);
            this.labelSecondaryAdr.Text = MainApp.GetWordString((int)WordIds.SecondaryAdr);
            this.labelDomainName.Text = MainApp.GetWordString((int)WordIds.DomainName);
        }
        private void PageRecNetDns_Load(object sender, EventArgs e)
        {

            // The array order maps split piece 0 to box 1 through piece 3 to box 4, so the boxes
            // read left to right as the address.
            TextBoxExt[] primaryIpAddPart = {
                this.txtPrimaryAdr1,
                this.txtPrimaryAdr2,
                this.txtPrimaryAdr3,
                this.txtPrimaryAdr4};

            // Every octet box is passed the same property kind, since the four boxes together hold
            // one stored address.
            CommonControl.SetTextProperty(PropKindNX.DnsPrimaryAddress, this.txtPrimaryAdr1);
            CommonControl.SetTextProperty(PropKindNX.DnsPrimaryAddress, this.txtPrimaryAdr2);
            CommonControl.SetTextProperty(PropKindNX.DnsPrimaryAddress, this.txtPrimaryAdr3);
            CommonControl.SetTextProperty(PropKindNX.DnsPrimaryAddress, this.txtPrimaryAdr4);

            string primaryip = null;

            MainApp.PropRec.GetValue(PropKindNX.DnsPrimaryAddress, ref primaryip);
            String[] primaryIpAdds = primaryip.Split('.');          //IPアドレスをセパレートする。


            for(int i = 0; i < primaryIpAdds.Length; i++)
            {
                primaryIpAddPart[i].Text = primaryIpAdds[i];                    //一つずつプライマリIPに代入する
            }
            

            TextBoxExt[] secondaryIpAddPart = {
                this.txtSecondaryAdr1,
                this.txtSecondaryAdr2, 
                this.txtSecondaryAdr3, 
                this.txtSecondaryAdr4};

            CommonControl.SetTextProperty(PropKindNX.DnsSecondaryAddress, this.txtSecondaryAdr1);
            CommonControl.SetTextProperty(PropKindNX.DnsSecondaryAddress, this.txtSecondaryAdr2);
            CommonControl.SetTextProperty(PropKindNX.DnsSecondaryAddress, this.txtSecondaryAdr3);
            CommonControl.SetTextProperty(PropKindNX.DnsSecondaryAddress, this.txtSecondaryAdr4);

            string secondaryip = null;

            MainApp.PropRec.GetValue(PropKindNX.DnsSecondaryAddress, ref secondaryip);
            String[] secondaryIpAdds = secondaryip.Split('.');      //IPアドレスをセパレートする。

            for (int i = 0; i < secondaryIpAdds.Length; i++)
            {
                secondaryIpAddPart[i].Text = secondaryIpAdds[i]; //一つずつセカンダリIPに代入する
            }

            CommonControl.SetTextProperty(PropKindNX.DnsDomainName, this.txtDomainName);
            // The combo is rebuilt before the stored enable value is applied, because
            // SetDnsComboItems clears it and preselects the first option; the following
            // SetInternalVal overrides that default.
            SetDnsComboItems();

            int value = 0;
            MainApp.PropRec.GetValue(PropKindNX.DnsEnable, ref value);
            this.comboDns.SetInternalVal(value);

            String domainName = null;
            MainApp.PropRec.GetValue(PropKindNX.DnsDomainName, ref domainName);
            this.txtDomainName.Text = domainName;
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <returns></returns>
        public override bool SaveProperties()
        {
            return true;
        }
        /// <summary>
        /// IPアドレスを取得
        /// </summary>
        /// <param name="propertyKind"></param>
        /// <param name="textBoxString"></param>
        private void GetIpAddress(int propertyKind, TextBoxExt[] textBoxString)
        {
            // The buffer is sized to the box count, and each byte is shown as decimal text, so
            // byte 10 becomes "10".
            byte[] value = new byte[textBoxString.Length];

            MainApp.PropRec.GetValue(propertyKind, ref value);

            for (int i = 0; i < textBoxString.Length; i++)
            {
                textBoxString[i].Text = value[i].ToString();
            }
        }
        /// <summary>
        /// IPアドレスを設定
        /// </summary>
        /// <param name="propertyKind"></param>
        /// <param name="textBoxString"></param>
        private void SetIpAddress(int propertyKind, TextBoxExt[] textBoxString)
        {
            byte[] commitIP = new byte[textBoxString.Length];
            byte[] beforeIP = new byte[textBoxString.Length];

            // The stored bytes are read first so that each typed octet can be compared against
            // them.
            MainApp.PropRec.GetValue(propertyKind, ref beforeIP);   //もともとのプロパティ値を取得しておく

            for (int i = 0; i < textBoxString.Length; i++)
            {
                // byte.Parse throws on empty or non-numeric text and on values above 255, so each
                // box must hold 0 to 255.
                commitIP[i] = byte.Parse(textBoxString[i].Text);    //テキストボックスに入力された値を取得する
                if (commitIP[i] != beforeIP[i])
                    MainApp.PropRec.IsChanged = true;
            }

            // IsChanged is a shared flag that is only ever set here, never cleared, so a true
            // value left by an earlier change also causes this write.
            if (MainApp.PropRec.IsChanged == true)                  //数値に変化がある場合のみ、値を入れる
                MainApp.PropRec.SetValue(propertyKind, commitIP);

        }        
        /// <summary>
        /// DNSの項目を取得してコンボボックスにセットする
        /// </summary>
        protected void SetDnsComboItems()
        {
            int[] countList = null;
            // The PPPoE state selects which option set the DNS enable property offers.
            int optionSet = ChangePcDhcpValue();
            this.comboDns.Clear();

            MainApp.PropRec.GetOption(PropKindNX.DnsEnable, optionSet, ref countList);

            for (int i = 0; i < countList.Length; i++)
            {
                comboDns.Add(countList[i], MainApp.PropRec.GetString(PropKindNX.DnsEnable, countList[i]));
            }

            // This requires GetOption to return at least one value; the first value becomes the
            // default selection.
            this.comboDns.SetInternalVal(countList[0]);
        }
        /// <summary>
        /// PPPOEの値で分岐させる。
        /// </summary>
        /// <returns></returns>
        protected int ChangePcDhcpValue()
        {
            bool value = false;
            // A true PPPoE flag maps to option set 1, and false maps to 0.
            MainApp.PropRec.GetValue(PropKindNX.NetPppoe, ref value);
            if (value == true)
                return 1;
            else
                return 0;
        }
    }
}
