using Lorsalio.UI;
using System.Collections;

namespace MileRa
{
    public class BookmarkDataTypeSkill : BookmarkDataType
    {
        /////////////////////
        private const string BOOKMARK_BATTLE_SKILL_KEY = "battleSkill";

        // Data
        public int SkillType;

        /////////////////////	
        private BookmarkDataTypeSkill()
        {
        }

        // Constructor
        public BookmarkDataTypeSkill(BattleSkill skill)
        {
            // Only the skill's entity type is kept; viewing builds a new BattleSkill from this
            // bookmark.
            this.SkillType = (int)skill.Entity.Type;

            // Save the JSON data for the Bookmark in a readily available format
            Hashtable jsonToEncode = new Hashtable();
            // Written as a string, e.g. 42 becomes "42", and parsed back with int.Parse.
            jsonToEncode[BookmarkDataTypeSkill.BOOKMARK_BATTLE_SKILL_KEY] = this.SkillType.ToString();

            this.jsonData = JsonSerializer.Encode(jsonToEncode);

            // Set the type
            this.type = BookmarkTypes.SkillLink;
        }

        // Method to take JSON data back into the Bookmark version of this class
        public static BookmarkDataTypeSkill FromJSONData(string newJsonData)
        {
            BookmarkDataTypeSkill newDataType = new BookmarkDataTypeSkill();

            // Make a hashtable from the json data string, and pull out all our pertinent data
            Hashtable jsonContents = JsonSerializer.Decode(newJsonData) as Hashtable;

            if (jsonContents != null)
            {
                // The key is read without a ContainsKey check. A missing key yields null from the
                // Hashtable, and int.Parse(null) throws ArgumentNullException.
                newDataType.SkillType = int.Parse(jsonContents[BookmarkDataTypeSkill.BOOKMARK_BATTLE_SKILL_KEY] as string);
            }

            newDataType.jsonData = newJsonData;

            newDataType.type = BookmarkTypes.SkillLink;

            return newDataType;
        }

        // Find the site the bookmark was linking to
        public override void ViewBookmark()
        {
            BattleSkill skill = new BattleSkill(this);
            SkillInfoPageParameters pageParams = new SkillInfoPageParameters(skill);
            DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_skill_info, pageParams));
        }	
    }
}
