using System;
using System.Collections.Generic;
using System.Linq;

namespace ElroVo.Global
{
    class HelperUserID
    {
        public string Mask { get; set; }
        public string CardNumber { get; set; }
        public string Issue { get; set; }

        public string UserID { get; set; }

        public void ToUserID()
        {
            List<string> maskItems = SplitMask();
            if (maskItems == null || maskItems.Count < 1)
            {
                UserID = CardNumber;
                return;
            }

            UserID = string.Empty;
            foreach (string item in maskItems)
            {
                if (item.IndexOf("F_CD_NUM") > -1)
                    this.AddToUserID(item, "F_CD_NUM", CardNumber);
                else if (item.IndexOf("F_CD_ISSUE1") > -1)
                    this.AddToUserID(item, "F_CD_ISSUE1", Issue);
                else if (!string.IsNullOrWhiteSpace(item))
                    UserID += item.Trim();
            }
        }

        private List<string> SplitMask()
        {
            if (string.IsNullOrWhiteSpace(Mask))
                return null;
            List<string> maskItems = new List<string>();

            // Upper-casing the mask makes the field tokens match whatever their case, but it also
            // changes the case of any literal text.
            string buffer = Mask.Trim().ToUpper();

            int iPos = buffer.IndexOf("{");
            while (iPos > -1)
            {
                // Literal text before the brace is kept, as the text after the last one is.
                string literal = buffer.Substring(0, iPos).Trim();
                if (!string.IsNullOrWhiteSpace(literal))
                    maskItems.Add(literal);
                buffer = buffer.Substring(iPos + 1).Trim();
                iPos = buffer.IndexOf("}");
                // A "{" with no matching "}" invalidates the whole mask, and ToUserID then falls
                // back to the raw card number.
                if (iPos < 0) return null;

                string str = buffer.Substring(0, iPos);
                if (!string.IsNullOrWhiteSpace(str))
                    maskItems.Add(str);
                buffer = buffer.Substring(iPos + 1).Trim();

                iPos = buffer.IndexOf("{");
            }

            if (!string.IsNullOrWhiteSpace(buffer))
                maskItems.Add(buffer.Trim());

            return maskItems;
        }

        private void AddToUserID(string mask, string field, string fieldValue)
        {
            // if the card number is empty, nothing to do.
            if (string.IsNullOrWhiteSpace(fieldValue))
                return;

            // if there is no specification of card number configuration in the mask
            // just add the field
            string[] elements = mask.Split(new[] { '%' }, StringSplitOptions.RemoveEmptyEntries);
            // A token such as "F_CD_NUM%-08" splits into the field and a digit spec. Any other
            // shape adds the value unchanged.
            if (elements == null || elements.Length != 2)
            {
                UserID += fieldValue;
                return;
            }

            // get the number of digits used in the card number
            int iDigits = 0;
            int iSign = 1;
            bool bZeros = false;
            foreach (string element in elements)
            {
                string buffer = element.Trim();
                if (!buffer.Equals(field))
                {
                    // Check if we have a negative number
                    if (buffer[0] == '-')
                    {
                        iSign = -1;
                        buffer = buffer.Substring(1).Trim();
                        if (string.IsNullOrWhiteSpace(buffer)) return;
                    }

                    // check if we need to pad with zeros
                    if (buffer[0] == '0')
                    {
                        bZeros = true;
                        buffer = buffer.TrimStart('0');
                    }

                    // get the number of digits
                    if (int.TryParse(buffer, out iDigits))
                        break;
                    return;
                }
            }

            // only add the card number (field)
            AddToUserID(iDigits * iSign, bZeros, fieldValue);
            return;
        }

        private void AddToUserID(int iDigits, bool bZeros, string fieldValue)
        {
            bool bNegative = (iDigits < 0 ? true : false);
            if (iDigits < 0)
                iDigits = iDigits * -1;

            fieldValue = fieldValue.Trim();
            // ff the number of digits required is smaller than the number we have
            // extract the required number of digits
            if (fieldValue.Length > iDigits)
            {
                if (bNegative)
                    fieldValue = fieldValue.Substring(0, iDigits);
                else
                    fieldValue = fieldValue.Substring(fieldValue.Length - iDigits);
                UserID += fieldValue;
                return;
            }

            // otherwise, pad with zeros or add it as it is
            if (! bZeros)
                UserID += fieldValue;
            else
                UserID += fieldValue.PadLeft(iDigits, '0');

        }

        
    }
}
