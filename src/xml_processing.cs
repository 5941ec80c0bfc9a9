/*
 * Static cache of parsed XML text data with a two-step query interface. LoadXmlDataFiles parses
 * fifteen TextAssets from Resources once each. All but the map file come from a folder named by
 * UserDefinedClass.CurLanguage. ReadTagFromXmlFile selects one node into the shared static
 * targNode, and the getter methods then read that node. Every caller shares the same selection, so
 * a read must follow its own ReadTagFromXmlFile with no other selection in between.
 */
using UnityEngine;
using System.Xml;

public static class xml_processing
{
    /// <summary>
    /// Each document stays null until LoadXmlDataFiles parses it; ReadTagFromXmlFile dereferences
    /// these without a check, so loading must come first.
    /// </summary>
    static XmlDocument dialogXml = null;
	
    static XmlDocument diaryXml;
	
    static XmlDocument messagesXml;
	
	static XmlDocument introVideoXml;
	
    static XmlDocument inventoryXml;
	
    static XmlDocument mapXml;
	
    static XmlDocument hogXml;
	
    static XmlDocument minigameXml;
    static XmlDocument minigameHelpXml;
	
    static XmlDocument rejectionXml;
	
    static XmlDocument scnameXml;
	
    static XmlDocument interfaceXml;
	
    static XmlDocument shopXml;

    static XmlDocument notesXml;
    static XmlDocument tutorXml;

    static string tagValue;

    static string attrValue;
	 
    /// <summary>
    /// Node chosen by the most recent ReadTagFromXmlFile; null when nothing matched or the type
    /// fell to the default case. All the getters read this one field.
    /// </summary>
    static XmlNode targNode;

    /// <summary>
    /// Each document is parsed only while its field is null, so repeat calls do no work.
    /// CurLanguage is read only at that first parse, so changing it later does not reload the
    /// documents already parsed.
    /// </summary>
    public static void LoadXmlDataFiles()
    {
        TextAsset xmlDataFile;
        string xmlFilepath;


        if (dialogXml == null)
        {
            xmlFilepath = UserDefinedClass.CurLanguage + "/XmlData/dialogs";
            // Resources.Load returns null when no asset exists at the path, and reading .text on
            // null then throws a NullReferenceException; LoadXml likewise throws on malformed XML.
            // The same holds for every block below.
            xmlDataFile = (TextAsset)Resources.Load(xmlFilepath, typeof(TextAsset));
            dialogXml = new XmlDocument();
            dialogXml.LoadXml(xmlDataFile.text);
        }


        if (diaryXml == null)
        {
            xmlFilepath = UserDefinedClass.CurLanguage + "/XmlData/diary";
            xmlDataFile = (TextAsset)Resources.Load(xmlFilepath, typeof(TextAsset));
            diaryXml = new XmlDocument();
            diaryXml.LoadXml(xmlDataFile.text);
        }
        
		if (messagesXml == null)
        {
            xmlFilepath = UserDefinedClass.CurLanguage + "/XmlData/messages"; ;
            xmlDataFile = (TextAsset)Resources.Load(xmlFilepath, typeof(TextAsset));
            messagesXml = new XmlDocument();
            messagesXml.LoadXml(xmlDataFile.text);
        }
		
        if (introVideoXml == null)
        {
            xmlFilepath = UserDefinedClass.CurLanguage + "/XmlData/Video/Intro"; ;
            xmlDataFile = (TextAsset)Resources.Load(xmlFilepath, typeof(TextAsset));
            introVideoXml = new XmlDocument();
            introVideoXml.LoadXml(xmlDataFile.text);
        }

        ////////////////////////////// end inventory ///////////////////////////////////
        if (inventoryXml == null)
        {
            xmlFilepath = UserDefinedClass.CurLanguage + "/XmlData/inventory"; ;
            xmlDataFile = (TextAsset)Resources.Load(xmlFilepath, typeof(TextAsset));
            inventoryXml = new XmlDocument();
            inventoryXml.LoadXml(xmlDataFile.text);
        }

        ////////////////////////////// end map ////////////////////
        if (mapXml == null)
        {
            // No language prefix here, so every language shares the one map document.
            xmlFilepath = "CommonXmlData/map"; ;
            xmlDataFile = (TextAsset)Resources.Load(xmlFilepath, typeof(TextAsset));
            mapXml = new XmlDocument();
            mapXml.LoadXml(xmlDataFile.text);
        }

        ////////////////////////////// end hogs descriptions ////////////////////////////
        if (hogXml == null)
        {
            xmlFilepath = UserDefinedClass.CurLanguage + "/XmlData/hogs";
            xmlDataFile = (TextAsset)Resources.Load(xmlFilepath, typeof(TextAsset));
            hogXml = new XmlDocument();
            hogXml.LoadXml(xmlDataFile.text);
        }

        ////////////////////////////// end minigame descriptions ////////////////////////
        if (minigameXml == null)
        {
            xmlFilepath = UserDefinedClass.CurLanguage + "/XmlData/minigame"; ;
            xmlDataFile = (TextAsset)Resources.Load(xmlFilepath, typeof(TextAsset));
            minigameXml = new XmlDocument();
            minigameXml.LoadXml(xmlDataFile.text);
        }

        if (minigameHelpXml == null)
        {
            xmlFilepath = UserDefinedClass.CurLanguage + "/XmlData/minigame_help";
            xmlDataFile = (TextAsset)Resources.Load(xmlFilepath, typeof(TextAsset));
            minigameHelpXml = new XmlDocument();
            minigameHelpXml.LoadXml(xmlDataFile.text);
        }

        ////////////////////////////// end rejection descriptions ///////////////////////
        if (rejectionXml == null)
        {
            xmlFilepath = UserDefinedClass.CurLanguage + "/XmlData/rejection";
            xmlDataFile = (TextAsset)Resources.Load(xmlFilepath, typeof(TextAsset));
            rejectionXml = new XmlDocument();
            rejectionXml.LoadXml(xmlDataFile.text);
        }

        ////////////////////////////// end scene_names ///////////////////////
        if (scnameXml == null)
        {
            xmlFilepath = UserDefinedClass.CurLanguage + "/XmlData/scene_names";
            xmlDataFile = (TextAsset)Resources.Load(xmlFilepath, typeof(TextAsset));
            scnameXml = new XmlDocument();
            scnameXml.LoadXml(xmlDataFile.text);
        }

        ////////////////////////////// end scene_interface ///////////////////////
        if (interfaceXml == null)
        {
            xmlFilepath = UserDefinedClass.CurLanguage + "/XmlData/interface";
            xmlDataFile = (TextAsset)Resources.Load(xmlFilepath, typeof(TextAsset));
            interfaceXml = new XmlDocument();
            interfaceXml.LoadXml(xmlDataFile.text);
        }

        ////////////////////////////// end shop ///////////////////////
        if (shopXml == null)
        {
            xmlFilepath = UserDefinedClass.CurLanguage + "/XmlData/shop";
            xmlDataFile = (TextAsset)Resources.Load(xmlFilepath, typeof(TextAsset));
            shopXml = new XmlDocument();
            shopXml.LoadXml(xmlDataFile.text);
        }

        ////////////////////////////// end notes ///////////////////////
        if (notesXml == null)
        {
            xmlFilepath = UserDefinedClass.CurLanguage + "/XmlData/notes";
            xmlDataFile = (TextAsset)Resources.Load(xmlFilepath, typeof(TextAsset));
            notesXml = new XmlDocument();
            notesXml.LoadXml(xmlDataFile.text);
        }

        ////////////////////////////// end tutor ///////////////////////
        if (tutorXml == null)
        {
            xmlFilepath = UserDefinedClass.CurLanguage + "/XmlData/tutorial";
            xmlDataFile = (TextAsset)Resources.Load(xmlFilepath, typeof(TextAsset));
            tutorXml = new XmlDocument();
            tutorXml.LoadXml(xmlDataFile.text);
        }
        return;
    }

    /// <summary>
    /// Builds an absolute XPath from the document's root element name and tagName. For a root named
    /// R and tagName "a/b", the path is "/R/a/b", while an empty tagName gives "/R" and selects the
    /// root itself. SelectSingleNode returns the first match or null, and the result is stored in
    /// targNode rather than returned.
    /// </summary>
    public static void ReadTagFromXmlFile(En_typeXml xmlType, string tagName)
    {
        string xpathTxt;
        XmlElement xmlRoot;
        switch (xmlType)
        {
            case En_typeXml.dialog:
                xmlRoot = dialogXml.DocumentElement;
                // tagName must not be null, since Length is read on it; it may contain further
                // XPath steps, which are appended unchanged.
                if (tagName.Length == 0)
                {
                    xpathTxt = "/" + xmlRoot.Name;
                }
                else
                {
                    xpathTxt = "/" + xmlRoot.Name + "/" + tagName;
                }
                targNode = dialogXml.SelectSingleNode(xpathTxt);
                break;

            case En_typeXml.diary:
                xmlRoot = diaryXml.DocumentElement;
                if (tagName.Length == 0)
                {
                    xpathTxt = "/" + xmlRoot.Name;
                }
                else
                {
                    xpathTxt = "/" + xmlRoot.Name + "/" + tagName;
                }
                targNode = diaryXml.SelectSingleNode(xpathTxt);
                break;
			
            case En_typeXml.messages:
                xmlRoot = messagesXml.DocumentElement;
                if (tagName.Length == 0)
                {
                    xpathTxt = "/" + xmlRoot.Name;
                }
                else
                {
                    xpathTxt = "/" + xmlRoot.Name + "/" + tagName;
                }
                targNode = messagesXml.SelectSingleNode(xpathTxt);
                break;
			
			
			case En_typeXml.intro_video:
                xmlRoot = introVideoXml.DocumentElement;
                if (tagName.Length == 0)
                {
                    xpathTxt = "/" + xmlRoot.Name;
                }
                else
                {
                    xpathTxt = "/" + xmlRoot.Name + "/" + tagName;
                }
                targNode = introVideoXml.SelectSingleNode(xpathTxt);
                break;

            case En_typeXml.inventory:
                xmlRoot = inventoryXml.DocumentElement;
                if (tagName.Length == 0)
                {
                    xpathTxt = "/" + xmlRoot.Name;
                }
                else
                {
                    xpathTxt = "/" + xmlRoot.Name + "/" + tagName;
                }
                targNode = inventoryXml.SelectSingleNode(xpathTxt);
                break;

            case En_typeXml.map:
                xmlRoot = mapXml.DocumentElement;
                if (tagName.Length == 0)
                {
                    xpathTxt = "/" + xmlRoot.Name;
                }
                else
                {
                    xpathTxt = "/" + xmlRoot.Name + "/" + tagName;
                }
                targNode = mapXml.SelectSingleNode(xpathTxt);
                break;

            case En_typeXml.hogs:
                xmlRoot = hogXml.DocumentElement;
                if (tagName.Length == 0)
                {
                    xpathTxt = "/" + xmlRoot.Name;
                }
                else
                {
                    xpathTxt = "/" + xmlRoot.Name + "/" + tagName;
                }
                targNode = hogXml.SelectSingleNode(xpathTxt);
                break;

            case En_typeXml.minigame:
                xmlRoot = minigameXml.DocumentElement;
                if (tagName.Length == 0)
                {
                    xpathTxt = "/" + xmlRoot.Name;
                }
                else
                {
                    xpathTxt = "/" + xmlRoot.Name + "/" + tagName;
                }
                targNode = minigameXml.SelectSingleNode(xpathTxt);
                break;

            case En_typeXml.minigame_help:
                xmlRoot = minigameHelpXml.DocumentElement;
                if (tagName.Length == 0)
                {
                    xpathTxt = "/" + xmlRoot.Name;
                }
                else
                {
                    xpathTxt = "/" + xmlRoot.Name + "/" + tagName;
                }
                targNode = minigameHelpXml.SelectSingleNode(xpathTxt);
                break;

            case En_typeXml.rejection:
                xmlRoot = rejectionXml.DocumentElement;
                if (tagName.Length == 0)
                {
                    xpathTxt = "/" + xmlRoot.Name;
                }
                else
                {
                    xpathTxt = "/" + xmlRoot.Name + "/" + tagName;
                }
                targNode = rejectionXml.SelectSingleNode(xpathTxt);
                break;

            case En_typeXml.scene_name:
                xmlRoot = scnameXml.DocumentElement;
                if (tagName.Length == 0)
                {
                    xpathTxt = "/" + xmlRoot.Name;
                }
                else
                {
                    xpathTxt = "/" + xmlRoot.Name + "/" + tagName;
                }
                targNode = scnameXml.SelectSingleNode(xpathTxt);
                break;

            case En_typeXml.interfaces:
                xmlRoot = interfaceXml.DocumentElement;
                if (tagName.Length == 0)
                {
                    xpathTxt = "/" + xmlRoot.Name;
                }
                else
                {
                    xpathTxt = "/" + xmlRoot.Name + "/" + tagName;
                }
                targNode = interfaceXml.SelectSingleNode(xpathTxt);
                break;

            case En_typeXml.shop:
                xmlRoot = shopXml.DocumentElement;
                if (tagName.Length == 0)
                {
                    xpathTxt = "/" + xmlRoot.Name;
                }
                else
                {
                    xpathTxt = "/" + xmlRoot.Name + "/" + tagName;
                }
                targNode = shopXml.SelectSingleNode(xpathTxt);
                break;

            case En_typeXml.notes:
                xmlRoot = notesXml.DocumentElement;
                if (tagName.Length == 0)
                {
                    xpathTxt = "/" + xmlRoot.Name;
                }
                else
                {
                    xpathTxt = "/" + xmlRoot.Name + "/" + tagName;
                }
                targNode = notesXml.SelectSingleNode(xpathTxt);
                break;

            case En_typeXml.tutorial:
                xmlRoot = tutorXml.DocumentElement;
                if (tagName.Length == 0)
                {
                    xpathTxt = "/" + xmlRoot.Name;
                }
                else
                {
                    xpathTxt = "/" + xmlRoot.Name + "/" + tagName;
                }
                targNode = tutorXml.SelectSingleNode(xpathTxt);
                break;

            default:
                // A type with no case here clears the previous selection, so the getters report
                // failure instead of returning data from an earlier query.
                targNode = null;
                break;
        }
    }

    /// <summary>
    /// Reports whether the last ReadTagFromXmlFile found a node; call it before the getters to tell
    /// "no node" apart from an empty value.
    /// </summary>
    public static bool GetLastXmlOperState()
    {
        if (targNode == null)
        {
            return false;
        }
        return true;
    }

    public static XmlAttributeCollection GetXmlTagAttributes()
    {
        // Returns null when no node is selected.
        if (targNode != null)
        {
            return targNode.Attributes;
        }
        return null;
    }

    public static string GetXmlTagValue()
    {
        // Returns the selected node's Value as System.Xml defines it for that node type, or an
        // empty string when no node is selected.
        if (targNode != null)
        {
            return targNode.Value;
        }
        return string.Empty;
    }

    public static string GetXmlAttrValue(string AttrName)
    {
        if (targNode != null)
        {
            // GetNamedItem returns null when the selected node lacks the attribute, which then
            // gives an empty string.
            XmlNode attrNode = targNode.Attributes.GetNamedItem(AttrName);
            if (attrNode != null)
            {
                return attrNode.Value;
            }
        }
        return string.Empty;
    }

    /// <summary>
    /// Reads by attribute index: -1 means the node's own Value, and an index at or beyond Count
    /// yields an empty string. For a node with two attributes, 1 returns the second attribute's
    /// value and 2 returns an empty string.
    /// </summary>
    public static string GetXmlAttrValue(int atrNum)
    {
        string val = string.Empty;
        if (targNode != null)
        {
            if (atrNum == -1)
            {
                val = targNode.Value;
            }
            else if (targNode.Attributes.Count > atrNum)
            {
                val = targNode.Attributes[atrNum].Value;
            }
        }
        return val;
    }
}
