/*
 * Represents text that is either a literal or a string-table entry, with optional parameters that
 * are themselves such strings. A table entry is stored as a Strings id from the CRC of its key
 * text and is looked up only in ToString. ToString renders each parameter the same way and
 * substitutes the results with string.Format. Server messages can be turned into this tree, or
 * formatted directly by FormatString without building it. Format errors are logged and the error
 * text is returned instead of an exception.
 */
using System;
using System.Collections.Generic;
using Lorsalio.Utils;
using MileRa;

namespace Lorsalio.Localisation
{
    public class OptionallyLocalisedString
    {
        /// <summary>
        /// Set only for literals; for table entries it stays null.
        /// </summary>
        string content;
        bool inStringTable;
        List<OptionallyLocalisedString> parameters;
        /// <summary>
        /// NONE stands for no table entry, which HasContent treats as empty.
        /// </summary>
        Strings stringID = Strings.NONE;

        public OptionallyLocalisedString(string content, bool inStringTable)
        {
            this.inStringTable = inStringTable;
            if (inStringTable)
            {
                // Only the hash of the key text is kept, not the text itself.
                stringID = (Strings)CRCUtils.GenerateInt(content);
            }
            else
            {
                this.content = content;
            }
        }

        public OptionallyLocalisedString(Strings stringID)
        {
            this.stringID = stringID;
            inStringTable = true;
        }

        public OptionallyLocalisedString(Lorsalio.Server.OptionallyLocalisedString serverString)
        {
            if (serverString == null)
            {
                // A null server string becomes an empty literal, so HasContent reports false.
                content = string.Empty;
                inStringTable = false;
                return;
            }

            inStringTable = serverString.inStringTable;
            if (inStringTable)
            {
                stringID = (Strings)CRCUtils.GenerateInt(serverString.content);
            }
            else
            {
                content = serverString.content;
            }

            // Parameters are converted recursively and keep their order, which decides the {0},
            // {1} positions.
            foreach (var serverParameter in serverString.parameters)
            {
                AddParameter(new OptionallyLocalisedString(serverParameter));
            }
        }

        public bool HasContent()
        {
            return inStringTable ? stringID != Strings.NONE : !string.IsNullOrEmpty(content);
        }

        /// <summary>
        /// Returns the added parameter rather than this object, so chained calls nest further
        /// parameters inside that child.
        /// </summary>
        public OptionallyLocalisedString AddParameter(OptionallyLocalisedString parameter)
        {
            if (parameters == null)
            {
                parameters = new List<OptionallyLocalisedString>();
            }

            parameters.Add(parameter);
            return parameter;
        }

        public OptionallyLocalisedString AddParameter(string content, bool inStringTable = false)
        {
            if (parameters == null)
            {
                parameters = new List<OptionallyLocalisedString>();
            }

            var parameter = new OptionallyLocalisedString(content, inStringTable);
            parameters.Add(parameter);
            return parameter;
        }

        public override string ToString()
        {
            // The table is read at render time, so the current table contents are used.
            string format = inStringTable ? StringTable.GetString(stringID) : content;

            // With no parameters the text is returned as is, so brace escapes such as "{{" are not
            // collapsed.
            if (parameters != null && parameters.Count > 0)
            {
                string[] args = new string[parameters.Count];
                for (int i = 0; i < parameters.Count; i++)
                {
                    args[i] = parameters[i].ToString();
                }

                try
                {
                    // The cast passes the array as the whole argument list.
                    return string.Format(format, (object[])args);
                }
                catch (FormatException e)
                {
                    string error = "Error localising string: " + e.Message + " - " + format;
                    HLOutput.LogError(error);
                    return error;
                }
            }

            return format;
        }

        public static string FormatString(Lorsalio.Server.OptionallyLocalisedString message)
        {
            // Unlike ToString, this always runs string.Format, even with no parameters, and the
            // key's hash is passed to GetString as an int.
            string format = message.inStringTable ? StringTable.GetString(CRCUtils.GenerateInt(message.content)) : message.content;

            string[] args = new string[message.parameters.Count];
            for (int i = 0; i < message.parameters.Count; i++)
            {
                args[i] = FormatString(message.parameters[i]);
            }

            try
            {
                return string.Format(format, (object[])args);
            }
            catch (FormatException e)
            {
                string error = "Error localising string: " + e.Message + " - " + format;
                HLOutput.LogError(error);
                return error;
            }
        }
    }
}
