using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;	// для записи и чтения файлов
using System.Xml.Linq;	// для работы xml  c  linq
using System.Xml.Serialization;	// сериализация
using System.Text;	// для кодировки
using UnityEngine;

/// <summary>
/// Root object of the save file; it is written and read with XmlSerializer.
/// </summary>
[System.Serializable]
[XmlRoot("RootSave")]
public class SaveLoadSystem{	// тип главный и единственный для загрузки - сохранения игры

	// set attributes:
	[XmlAttribute("LastPlayer")]
	public string CurPlayer;

	// set player names with type PlayerGame:
	[XmlArray("ListOfPlayers"), XmlArrayItem("Player")]
	public List<PlayerGame> ListPlayers;

	/// <summary>
	/// Starts with an empty list so that a fresh save serializes to an empty ListOfPlayers.
	/// </summary>
	public SaveLoadSystem(){
		ListPlayers = new List<PlayerGame>();
	}
}

[System.Serializable]
public class PlayerGame{	// тот кто играет: файл игрок - имя и структуры сцены с прочими динамическими параметрами
	
	public string PlayerName;
	
    // array of scene structures in file xml
	[XmlElement(typeof(StructSave_scene13))]
	[XmlElement(typeof(StructThrowScenes))]
	[XmlElement(typeof(StructSave_double))]
	[XmlElement(typeof(StructSave_shop))]
	[XmlElement(typeof(StructSave_main_menu))]
	[XmlElement(typeof(StructSave_scene01))]
	[XmlElement(typeof(StructSave_scene11))]
	[XmlElement(typeof(StructSave_scene12))]
	[XmlElement(typeof(StructSave_scene15))]
	[XmlElement(typeof(StructSave_scene14))]
	public ArrayList iListSceneStructure;	

	public PlayerGame(){	// конструктор по умолчанию
		iListSceneStructure = new ArrayList();
	}
}

[System.Serializable]
public class InvObjSaveClass{	// класс для хранения в файле XML инвентарных объктов
	public string name;
	public string textureName;
	public int count;
	public bool plusOption;

	public InvObjSaveClass(){
	}
	
}
