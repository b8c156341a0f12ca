/*
 * Parses one packet's text, with its ';' already removed, into a keyboard type, an action type and
 * a list of content strings. Only text with exactly three '/' sections fills the fields; anything
 * else leaves all three null. Mouse move packets get their contents trimmed and checked for
 * numbers. The getters and setters let callers build or extend a packet afterwards.
 */
using System;
using TrayRennoRex.rennorex.com;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TrayRennoRex.rennorex.protocol
{
    /// <summary>
    /// パケット生成クラス
    /// </summary>
    class RennorexPacket
    {
        private String TYPE_KEYBOARD;
        private String TYPE_ACTION;
        private List<String> CONTENTS_LIST;

        public RennorexPacket()
        {}

        public RennorexPacket(String recvData)
        {
            String[] splitData = recvData.Split(ComConstants.SECTION_DEVIDE);
            if (splitData.Length == 3)
            {

                TYPE_KEYBOARD = splitData[0];
                TYPE_ACTION = splitData[1];
                // Empty contents still give one empty entry, e.g. "1/2/" yields [""].
                CONTENTS_LIST = new List<String>(splitData[2].Split(ComConstants.CONTENTS_DEVIDE));

                if (TYPE_KEYBOARD.Equals(ComConstants.MOUSE_KEYBOARD))
                {
                    if (TYPE_ACTION.Equals(ComConstants.MOUSE_MOV_ACTION.ToString()) && CONTENTS_LIST.Count > 2)
                    {
                        // Keeps only the last two values, e.g. "5/2/1,2,30,-4" becomes ["30",
                        // "-4"]; with exactly two values no check is made.
                        CONTENTS_LIST.RemoveRange(0, CONTENTS_LIST.Count - 2);
                        try
                        {
                            decimal.Parse(CONTENTS_LIST[0]);
                            decimal.Parse(CONTENTS_LIST[1]);
                        }
                        catch (Exception)
                        {
                            CONTENTS_LIST.Clear();
                            // A failed parse leaves a null list, which getContentsList turns into
                            // an empty one.
                            CONTENTS_LIST = null;
                        }
                    }
                }
            }
        }

        public String getTypeKeyboard()
        {
            return TYPE_KEYBOARD;
        }

        public void setTypeKeyboard(String typeKeyboard)
        {
            TYPE_KEYBOARD = typeKeyboard;
        }

        public String getTypeAction()
        {
            return TYPE_ACTION;
        }

        public void setTypeAction(String typeAction)
        {
            TYPE_ACTION = typeAction;
        }

        public List<String> getContentsList()
        {
            // Never returns null.
            if (CONTENTS_LIST == null) CONTENTS_LIST = new List<String>();
            return CONTENTS_LIST;
        }

        public void setContentsList(List<String> contentsList)
        {
            if (CONTENTS_LIST == null) CONTENTS_LIST = new List<String>();
            // Appends to any existing contents rather than replacing them.
            CONTENTS_LIST.AddRange(contentsList);
        }

        public void setContentsList(String contents)
        {
            if (CONTENTS_LIST == null) CONTENTS_LIST = new List<String>();
            CONTENTS_LIST.Add(contents);
        }
    }
}
