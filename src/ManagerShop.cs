/*
 * Builds the shop screen: a grid of cells, each with a hidden pop-out row of priced entries, plus
 * in-scene purchase objects. CreateShopMainMenu is the only method. It caches the "shop" save
 * struct and shared sprites in static fields, and pads the save with unbought entries when its
 * cell count differs from the grid. It then lays out each cell's frame, image, arrow, entry icons,
 * price buttons, check marks and backdrop. Submenu objects are collected per cell in
 * ArraySubMenuLists, most of them created inactive, while ListOfShopCells keeps the cell images in
 * index order. The player's money at build time decides which unbought entries start disabled.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;

/// <summary>
/// Static, so its fields live for the whole run: a second call rebuilds ArraySubMenuLists and
/// empties ListOfShopCells but reuses the cached save struct and sprites.
/// </summary>
public static class ManagerShop
{
    //--------------------------------------------
    public static StructSave_shop PStrSave_shop = null;
    
    //--------------------------------------------
    public static List<GameObject> ListOfShopCells = null;

	//--------------------------------------------
	public static Sprite Sp_CellFrame_norm = null;
	public static Sprite Sp_CellFrame_hover = null;
    /// <summary>
    /// Green frame put on the entry recorded as the cell's last purchase.
    /// </summary>
    public static Sprite Sp_SubMenuBuyedFrame = null;
    /// <summary>
    /// Mark sprite placed in the corner of bought entries' price frames.
    /// </summary>
    public static Sprite Sp_Galochka = null;
    /// <summary>
    /// Looks for the price buttons, loaded from Resources on first use and shared by every button
    /// afterwards.
    /// </summary>
    private static Sprite SpriteNorm = null;
    private static Sprite SpriteHover = null;
    private static Sprite SpritePressed = null;
    private static Sprite SpriteInActive = null;

    //----------------------------------------------
    public static List<GameObject>[,] ArraySubMenuLists;
	
	//-----------------------------------------------------------
	private static ManagerGlobaLFunc PMClobalFunc = null;

    /// <summary>
    /// Side of the cell toward which the arrow, entry row and backdrop are laid out.
    /// </summary>
    public enum En_DirectOpenSubMenu
    {
        up,
        down,
        left,
        right
    }

    //------------------------------------------
    public static Vector3 scaleOpenedShopSystem_v3;
    public static Vector3 koef_menu_scale_v3;

    //===============================================
    public static void CreateShopMainMenu(
           int column,                 //Количество строк с ячейками
           int row,                    //Количество столбцов с ячейками
           Vector3 posUpLeftCorner,    //Пивот первой ячейки
            float witdhCell,            //Ширина ячейки
            float heightCell,           //Высота ячейки
            En_DirectOpenSubMenu openDirect //куда распахивается с стартовой ячейки список выбора покупки
            )         
    {
        // i walks the first argument and moves cells down, j walks the second and moves them
        // right, so column is the number of grid rows and row the number of cells per row, despite
        // the parameter notes.
        int i = 0;
        int j = 0;
        int k = 0;
        int m = 0;
        // Starts at -1 and is incremented first thing per cell, so it always equals i * row + j;
        // with row = 3, cell i = 1, j = 2 gets index 5.
        int curIndexCell = -1;
		
		// Centre pivot for every sprite, so every position computed below is a sprite centre.
		Vector2 pivot = new Vector2(0.5f, 0.5f);
		
		ShopCellMenuData menuDataCell;
		
		GameObject NextCellImageObj;
		
		GameObject NextCellFrameObj;
		
		GameObject NextSubFrameObj;
		
		SpriteRenderer PsprCellImage;
		
		SpriteRenderer PsprCellFrame;
		
		SpriteRenderer PsprSubFrame;
		
		SpriteRenderer PsprPurchase;
		
		SpriteRenderer PsprCheck;
		
		Texture2D TextSp = null;
		
		Vector3 posCenter = Vector3.zero;
		
		Vector3 posCenter_2 = Vector3.zero;
		
		Vector3 sizeVector, BCenter;
		
		TPAtlas ShopAtlasPictures = null;
		TPAtlas ShopAtlasMenu = null;
		TPAtlas ShopAtlasSmallFrame = null;
		
		GameObject TitleObj;
		
		int buf_money = 0;

        // One struct reused for every price button; each field passed on is reassigned before
        // every InitMyButton call, so no setting carries over between entries.
        StructDefineGuiBtnWithFont strDefineWithFont_p = new StructDefineGuiBtnWithFont();	
		
		string bufStrPrice_p = string.Empty;
		
		int bufInt_p;
		
		bool bState_submenu_p;
		
		GameObject checkObj;

        if (PMClobalFunc == null) 
		{ 
			PMClobalFunc = ManagerGlobaLFunc.Instance; 
		}

        // Fetched once; later builds reuse the same instance, so the padding further down stops
        // once the counts match.
        if(PStrSave_shop == null)
        {
            PStrSave_shop = (StructSave_shop)PMClobalFunc.GetSaveSceneStruct("shop"); 
        }
        
        if(ListOfShopCells == null)
        {
            ListOfShopCells = new List<GameObject>();
        }
        else
        {
            // Only the references are removed; the old GameObjects stay in the scene.
            while(ListOfShopCells.Count != 0)
            {
                ListOfShopCells.RemoveAt(0);
            }
        }
        
        // Read once, so affordability below reflects money at build time only.
        buf_money = ManagerMoneyControl.GetTotalValue();
        
		// Atlas 32 supplies the in-scene purchase pictures, and atlas 30 the frames, cell images,
		// arrows, entry icons and backdrops.
		ShopAtlasPictures = ManagerGlobaLFunc.PLoadResTexGuiClass.getAtlasHandle(32);
	    ShopAtlasMenu = ManagerGlobaLFunc.PLoadResTexGuiClass.getAtlasHandle(30);
		
		// Runs only while Sp_CellFrame_norm is null and atlas 30 is loaded, so the four shared
		// sprites are built once and then kept across builds.
		if((Sp_CellFrame_norm == null) && (ShopAtlasMenu != null))
		{
			//norm
			TextSp = ShopAtlasMenu.getUnityTexture("shop_ramka_menu");
			Sp_CellFrame_norm = Sprite.Create(TextSp, new Rect(0.0f, 0.0f, TextSp.width, TextSp.height), pivot);
			
			//hover
			TextSp = ShopAtlasMenu.getUnityTexture("shop_ramka_menu_h");
			Sp_CellFrame_hover = Sprite.Create(TextSp, new Rect(0.0f, 0.0f, TextSp.width, TextSp.height), pivot);
			
            //green submenu frame
			TextSp = ShopAtlasMenu.getUnityTexture("shop_ramka_small_green");
            Sp_SubMenuBuyedFrame = Sprite.Create(TextSp, new Rect(0.0f, 0.0f, TextSp.width, TextSp.height), pivot);

            //галочка
			TextSp = ShopAtlasMenu.getUnityTexture("shop_galochka");
            Sp_Galochka = Sprite.Create(TextSp, new Rect(0.0f, 0.0f, TextSp.width, TextSp.height), pivot);
        }
        
        // Per-cell submenu list, rebuilt each call: index 0 is the arrow and 1 the bought-entry
        // frame. Then, per entry, come its icon and, when present, the bought frame again, the
        // price frame, the caption and the check mark. The backdrop comes last.
        ArraySubMenuLists = new List<GameObject>[column, row];
		
		for(i = 0; i < ArraySubMenuLists.GetLength(0); i++)
		{
			for(j = 0; j < ArraySubMenuLists.GetLength(1); j++)
			{
				ArraySubMenuLists[i, j] = new List<GameObject>();
			}
		}

		for(i = 0; i < column; i++)
		{
			for(j = 0; j < row; j++)
			{
			    curIndexCell++;
	
			    // Static data for this cell; its submenu arrays are indexed by the same k as the
			    // entry loop below.
			    menuDataCell = UserDefinedClass.GetShopCellMenuData(curIndexCell);
			
			    // While the save's cell count differs from the grid size, each cell appends an
			    // all-false purchase array sized to its entries and a last-bought index of -1.
			    // From an empty save, a 2 x 3 grid ends with six entries whose positions match
			    // cell indexes.
			    if(PStrSave_shop.ListShopCells.Count != (column * row))
			    {
				    k = menuDataCell.ArrayImageNameSubMenu.Length;   
				    bool[] arrByteBuf_p = new bool[k];
				    for(m = 0; m < k; m++)
				    {
					    arrByteBuf_p[m] = false; //ячейка еще не куплена
				    }
				    PStrSave_shop.ListShopCells.Add(arrByteBuf_p);
                    PStrSave_shop.ListLastBuyed.Add(-1);
			    }
				
			    //----------------- распределить Image для curIndexCell --------------------
				
				//добавляем рамку вокруг ячейки меню магазина
			    NextCellFrameObj = new GameObject();
			    NextCellFrameObj.name = "CellFrameShop_" + i.ToString() + "_" + j.ToString();
			    PsprCellFrame = NextCellFrameObj.AddComponent<SpriteRenderer>();
				PsprCellFrame.sprite = Sp_CellFrame_norm;
			    // Cell centre: with corner (0, 0), width 2 and height 1, cell i = 1, j = 2 lands
			    // at x = 1 + 4 = 5 and y = -(0.5 + 1) = -1.5.
			    posCenter = posUpLeftCorner;
			    posCenter.x += (witdhCell  / 2.0f) + (witdhCell * j);
			    posCenter.y -= (heightCell / 2.0f) + (heightCell * i);
				NextCellFrameObj.transform.position = posCenter;
				Vector3 scale_v3 = Vector3.one;
				// A width of -1 keeps the sprite's native scale; otherwise the frame is stretched
				// so its bounds match the cell size, and that scale is reused for most of the
				// cell's other sprites.
				if(witdhCell != -1)
				{
					sizeVector = PsprCellFrame.bounds.size;
					scale_v3.x = witdhCell / sizeVector.x;
					scale_v3.y = heightCell / sizeVector.y;
				}
                koef_menu_scale_v3 = scale_v3;
                scaleOpenedShopSystem_v3 = scale_v3;
				NextCellFrameObj.transform.localScale = scale_v3;
                sizeVector = PsprCellFrame.bounds.size;
				//--------------------------------------------------------------------
				
				//добавляем изображение из присланного атласа
				NextCellImageObj = new GameObject();
				// Cell images are added in index order, so ListOfShopCells[n] is cell n.
				ListOfShopCells.Add(NextCellImageObj);
				NextCellImageObj.name = "CellImageShop_" + ((i * row) + j).ToString();
				PsprCellImage = NextCellImageObj.AddComponent<SpriteRenderer>();
				TextSp = ShopAtlasMenu.getUnityTexture(menuDataCell.ImageCellName);
				PsprCellImage.sprite = Sprite.Create(TextSp, new Rect(0.0f, 0.0f, TextSp.width, TextSp.height), pivot);
				// The image sits one z unit off the frame; the arrow later subtracts it again.
				posCenter.z += 1.0f;
				NextCellImageObj.transform.position = posCenter;
				NextCellImageObj.transform.localScale = scale_v3;
				// Moves the anchor to the middle of the frame's edge on the opening side; the
				// arrow and entries are chained outward from here.
				switch((int)openDirect)
				{
					case (int)En_DirectOpenSubMenu.left:
					{
						posCenter.x -= (PsprCellFrame.bounds.size.x / 2.0f);
						break;
					}
					
					case (int)En_DirectOpenSubMenu.right:
					{
						posCenter.x += (PsprCellFrame.bounds.size.x / 2.0f);
						break;
					}
					
					case (int)En_DirectOpenSubMenu.down:
					{
						posCenter.y -= (PsprCellFrame.bounds.size.y / 2.0f);
						break;
					}
					
					case (int)En_DirectOpenSubMenu.up:
					{
						posCenter.y += (PsprCellFrame.bounds.size.y / 2.0f);
						break;
					}
				}
				//--------------------------------------------------------------------
				
				button_scale_behav PbehavScale = NextCellImageObj.AddComponent<button_scale_behav>();
				PbehavScale.InitMyButton(0.1f, 1.044f, scale_v3);
				
                // Tooltip text comes from tag Cell<index> in the shop XML; a cell whose tag read
                // fails gets no description component.
                xml_processing.ReadTagFromXmlFile(En_typeXml.shop, "Cell" + ((i * row) + j).ToString());
                if(xml_processing.GetLastXmlOperState())
                {
                  description_behav PsprDescript = NextCellImageObj.AddComponent<description_behav>();
                  PsprDescript.InitDescription();
				  PsprDescript.SetText(xml_processing.GetXmlAttrValue("name"));
                }

				// Links the image to its frame and grid position; the arrow, price frames and
				// backdrop all point back to this component.
				image_cell_shop_class PimgCellClass = NextCellImageObj.AddComponent<image_cell_shop_class>();
				PimgCellClass.frameCellObj = NextCellFrameObj;
                PimgCellClass.columnNumber = i;
                PimgCellClass.rowNumber = j;
				
                //создаем атлас со стрелкой распахивания подменю для текущей клетки
                if(ShopAtlasMenu != null)
                {
					NextCellImageObj = new GameObject();
                    NextCellImageObj.name = "shop_arrow_submenu_" + i.ToString() + "_" + j.ToString();
                    // The arrow is always element 0 of the cell's submenu list.
                    ArraySubMenuLists[i, j].Add(NextCellImageObj);
                    PsprCellImage = NextCellImageObj.AddComponent<SpriteRenderer>();
					TextSp = ShopAtlasMenu.getUnityTexture("shop_strelka");
					PsprCellImage.sprite = Sprite.Create(TextSp, new Rect(0.0f, 0.0f, TextSp.width, TextSp.height), pivot);
					NextCellImageObj.transform.localScale = scale_v3;
					BoxCollider2D PbCollRectTransform = NextCellImageObj.AddComponent<BoxCollider2D>();
					PbCollRectTransform.isTrigger = true;
					shop_arrow_submenu_class PshopMenuArrowClass = NextCellImageObj.AddComponent<shop_arrow_submenu_class>();
					PshopMenuArrowClass.Pimage_cell_shop_class = PimgCellClass;
                    // Left keeps the sprite as drawn, right mirrors it about y, and down and up
                    // turn it by 90 and -90 degrees. Bounds are read after rotating, so the
                    // half-size step outward uses the rotated extent.
                    switch((int)openDirect)
					{
						case (int)En_DirectOpenSubMenu.left:
					    {
                            sizeVector = PsprCellImage.bounds.size;
						    posCenter.x -= (sizeVector.x / 2.0f);
						    break;
					    }
					
					    case (int)En_DirectOpenSubMenu.right:
					    {
						    NextCellImageObj.transform.rotation = Quaternion.Euler(0.0f, 180.0f, 0.0f);
                            sizeVector = PsprCellImage.bounds.size;
						    posCenter.x += (sizeVector.x / 2.0f);
						    break;
					    }
					
					    case (int)En_DirectOpenSubMenu.down:
					    {
                            NextCellImageObj.transform.rotation = Quaternion.Euler(0.0f, 0.0f, 90.0f);
                            sizeVector = PsprCellImage.bounds.size;
						    posCenter.y -= (sizeVector.y / 2.0f);
						    break;
					    }
					
					    case (int)En_DirectOpenSubMenu.up:
					    {
						    NextCellImageObj.transform.rotation = Quaternion.Euler(0.0f, 0.0f, -90.0f);
                            sizeVector = PsprCellImage.bounds.size;
						    posCenter.y += (sizeVector.y / 2.0f);
						    break;
					    }
					}
					// Undoes the image's z offset, so the arrow and entries share the frame's z.
					posCenter.z -= 1.0f;
					NextCellImageObj.transform.position = posCenter;
					NextCellImageObj.SetActive(false);
					
					//создаем атлас рамки покупки для текущей клетки
					NextSubFrameObj = new GameObject();
                    NextSubFrameObj.name = "buyed_frame_submenu_shop_" + i.ToString() + "_" + j.ToString();
					ArraySubMenuLists[i, j].Add(NextSubFrameObj);
					PsprCellImage = NextSubFrameObj.AddComponent<SpriteRenderer>();
                    // Spacing factor: each entry advances half the previous item's size and half
                    // its own, both times 1.1, leaving a 10% gap between neighbours.
                    float kPos_p = 1.1f;                    

                    //создаем атлас иконки покупки и рамки подменю покупки для текущей клетки
					for(k = 0; k < menuDataCell.ArrayImageNameSubMenu.Length; k++)
					{
						NextCellImageObj = new GameObject();
                        NextCellImageObj.name = "image_submenu_shop_" + i.ToString() + "_" + j.ToString() + "_" + k.ToString();
						ArraySubMenuLists[i, j].Add(NextCellImageObj);
						PsprCellImage = NextCellImageObj.AddComponent<SpriteRenderer>();
						TextSp = ShopAtlasMenu.getUnityTexture(menuDataCell.ArrayImageNameSubMenu[k]);
						PsprCellImage.sprite = Sprite.Create(TextSp, new Rect(0.0f, 0.0f, TextSp.width, TextSp.height), pivot);
						NextCellImageObj.transform.localScale = scale_v3;
						
						// For the first entry, sizeVector is still the arrow's bounds. Going left
						// with an arrow 0.5 wide and an icon 1.0 wide, the icon centre lands 0.275
						// + 0.55 = 0.825 left of the arrow centre.
						switch((int)openDirect)
						{
							case (int)En_DirectOpenSubMenu.left:
					        {
                                posCenter.x -= ((sizeVector.x / 2.0f) * kPos_p);
                                sizeVector = PsprCellImage.bounds.size;
					            posCenter.x -= ((sizeVector.x / 2.0f) * kPos_p);
						        break;
					        }
					
					        case (int)En_DirectOpenSubMenu.right:
					        {
                                posCenter.x += ((sizeVector.x / 2.0f) * kPos_p);
                                sizeVector = PsprCellImage.bounds.size;
					            posCenter.x += ((sizeVector.x / 2.0f) * kPos_p);
						        break;
					        }
					
					        case (int)En_DirectOpenSubMenu.down:
					        {
                                posCenter.y -= ((sizeVector.y / 2.0f) * kPos_p);
                                sizeVector = PsprCellImage.bounds.size;
					            posCenter.y -= ((sizeVector.y / 2.0f) * kPos_p);
						        break;
					        }
					
					        case (int)En_DirectOpenSubMenu.up:
				            {
                                posCenter.y += ((sizeVector.y / 2.0f) * kPos_p);
                                sizeVector = PsprCellImage.bounds.size;
                                posCenter.y += ((sizeVector.y / 2.0f) * kPos_p);
						        break;
					       }
					    }
						
						NextCellImageObj.transform.position = posCenter;

						BoxCollider2D PbCollRectTransform2 = NextCellImageObj.AddComponent<BoxCollider2D>();
						PbCollRectTransform2.isTrigger = true;
						NextCellImageObj.SetActive(false);

						// Only the last-bought entry moves the shared bought frame onto itself,
						// gives it the green sprite and appends it to the list a second time.
						if(PStrSave_shop.ListLastBuyed[(i * row) + j] == k)
        	            {
							NextSubFrameObj.transform.position = posCenter;
							
							NextSubFrameObj.GetComponent<SpriteRenderer>().sprite = Sp_SubMenuBuyedFrame;
							// scaleOpenedShopSystem_v3 was set to this cell's scale above, so the
							// frame is 10% larger than the icon scale.
							NextSubFrameObj.transform.localScale = scaleOpenedShopSystem_v3 * 1.1f;
							ArraySubMenuLists[i, j].Add(NextSubFrameObj);
                            NextSubFrameObj.SetActive(false);
                        }
						
						//создаем атлас рамки описания стоимости/имени купленного теневого объекта из атласа меню магазина
						NextCellImageObj = new GameObject();
						// Price frame for the entry; the rest of this block runs only when atlas
						// 31 is loaded.
						ShopAtlasSmallFrame = ManagerGlobaLFunc.PLoadResTexGuiClass.getAtlasHandle(31);
						
						if(ShopAtlasSmallFrame != null)
						{
							TextSp = ShopAtlasSmallFrame.getUnityTexture("shop_ramka_small");
							PsprCellImage = NextCellImageObj.AddComponent<SpriteRenderer>();
				            PsprCellImage.sprite = Sprite.Create(TextSp, new Rect(0.0f, 0.0f, TextSp.width, TextSp.height), pivot);
                            NextCellImageObj.name = "frame_submenu_shop_" + i.ToString() + "_" + j.ToString() + "_" + k.ToString();
							ArraySubMenuLists[i, j].Add(NextCellImageObj);
                            // Two z units lower for this frame only; restored straight after, so
                            // later entries are unaffected.
                            posCenter.z -= 2.0f;
							NextCellImageObj.transform.position = posCenter;
						    NextCellImageObj.transform.localScale = scale_v3;
                            posCenter.z += 2.0f;
						
							buttonfont_chang_img_behav PbtnBehav = NextCellImageObj.AddComponent<buttonfont_chang_img_behav>();
                            strDefineWithFont_p.numAtlas = 31;
                            strDefineWithFont_p.nameNorm = "shop_ramka_small";
                            strDefineWithFont_p.nameHover = "shop_ramka_small_h";
                            strDefineWithFont_p.namePressed = "shop_ramka_small_d";
                            strDefineWithFont_p.nameInActive = "shop_ramka_small_i";
							strDefineWithFont_p.characterSize = 0.12f;
							Color32 ColorTextMyLang = new Color32(240, 204, 168, 255);
							strDefineWithFont_p.ColorHover = ColorTextMyLang;
							strDefineWithFont_p.ColorNormal = ColorTextMyLang;
							strDefineWithFont_p.ColorPressed = ColorTextMyLang;
							Color ColorTextMyLangInactive = new Color(0.55f, 0.55f, 0.55f);
							strDefineWithFont_p.ColorInActive = ColorTextMyLangInactive;
							strDefineWithFont_p.fontSize = 20;
							strDefineWithFont_p.fontStyle = FontStyle.Bold;
							strDefineWithFont_p.bCopyTag = false;
							strDefineWithFont_p.bMakeAsChild = true;
							strDefineWithFont_p.fontTemplateType = En_typeFontTemplate.arial_font;
                            strDefineWithFont_p.textRotation = Quaternion.identity;
							strDefineWithFont_p.posOffset = Vector3.zero;
							// The caption sits a third of the price frame's height below its
							// centre; PsprCellImage now holds the price frame's renderer.
							strDefineWithFont_p.posOffset.y -= (PsprCellImage.bounds.size.y) / 3.0f;						
							// The price string as stored, including any '$', becomes the button
							// caption.
							strDefineWithFont_p.Text = menuDataCell.ArrayPriceSubMenu[k];
						
                            if (SpriteNorm == null)
                            {
                                SpriteNorm = Resources.Load("Images/Shop/shop_ramka_small", typeof(Sprite)) as Sprite;
                                SpriteHover = Resources.Load("Images/Shop/shop_ramka_small_h", typeof(Sprite)) as Sprite;
                                SpritePressed = Resources.Load("Images/Shop/shop_ramka_small_d", typeof(Sprite)) as Sprite;
                                SpriteInActive = Resources.Load("Images/Shop/shop_ramka_small_i", typeof(Sprite)) as Sprite;
                            }
                            strDefineWithFont_p.SpriteNorm = SpriteNorm;
                            strDefineWithFont_p.SpriteHover = SpriteHover;
                            strDefineWithFont_p.SpritePressed = SpritePressed;
                            strDefineWithFont_p.SpriteInActive = SpriteInActive;

                            PbtnBehav.InitMyButton(strDefineWithFont_p);
						
							PbehavScale = NextCellImageObj.AddComponent<button_scale_behav>();
							PbehavScale.InitMyButton(0.1f, kPos_p, scale_v3);
						
							TitleObj = PbtnBehav.GetTitleTextObj();
						
							if(TitleObj != null)
							{
								ArraySubMenuLists[i, j].Add(TitleObj);
								TitleObj.SetActive(false);
							}

						
							frame_image_submenu_shop_class PframeImgClass = NextCellImageObj.AddComponent<frame_image_submenu_shop_class>();
							PframeImgClass.Pimage_cell_shop_class = PimgCellClass;
                            PframeImgClass.buyedFrameObj = NextSubFrameObj;
							PframeImgClass.num_smenu = k;
						
							// Purchase flag for this entry, indexed by cell index and entry k.
							bState_submenu_p = PStrSave_shop.ListShopCells[(i * row) + j][k];
							bufStrPrice_p = menuDataCell.ArrayPriceSubMenu[k];
                            // Price text drops every '$' and must then be a plain integer, "$150"
                            // giving 150; any other text makes int.Parse throw.
                            bufStrPrice_p = bufStrPrice_p.Replace("$", string.Empty);                        
                            bufInt_p = int.Parse(bufStrPrice_p);
						
							PframeImgClass.price = bufInt_p;
						
							// Only unbought entries are disabled for lack of money: with 100
							// money, a 150 entry starts inactive, while a bought entry stays
							// enabled at any balance.
							if((buf_money < bufInt_p) && (!bState_submenu_p))
							{
								PbtnBehav.SetInActive(false);
							}
							NextCellImageObj.SetActive(false);
						
							// The check mark is scaled to 70% of the cell scale and placed at the
							// price frame's bounds max corner, inset by 1.15 times its half size,
							// at posCenter.z minus 1.
							if(bState_submenu_p)
							{
								checkObj = new GameObject();
								checkObj.name = "check_submenu_shop_" + i.ToString() + "_" + j.ToString() + "_" + k.ToString();
								PsprCheck = checkObj.AddComponent<SpriteRenderer>();
								PsprCheck.sprite = Sp_Galochka;
								checkObj.transform.localScale = koef_menu_scale_v3 * 0.7f;
								posCenter_2.z = posCenter.z - 1.0f;
								BCenter = PsprCheck.bounds.size;
							
								SpriteRenderer sprRenderTexFrame = NextCellImageObj.GetComponent<SpriteRenderer>();
								posCenter_2.x = sprRenderTexFrame.bounds.max.x;
								posCenter_2.x -= 1.15f * BCenter.x / 2.0f; 
								posCenter_2.y = sprRenderTexFrame.bounds.max.y;
								posCenter_2.y -= 1.15f * BCenter.y / 2.0f; 
								checkObj.transform.position = posCenter_2;
							
								ArraySubMenuLists[i, j].Add(checkObj);
                                checkObj.SetActive(false);
							}

							//создание теневого объекта
							PframeImgClass.PurchaseObj = new GameObject();
							PframeImgClass.PurchaseObj.name = "shop_purchase_" + i.ToString() + "_" + j.ToString() + "_" + k.ToString();
							PsprPurchase = PframeImgClass.PurchaseObj.AddComponent<SpriteRenderer>();
						
							Vector3 n_pos = menuDataCell.Arrayposv3PurchaseOnScene[k];
							PframeImgClass.PurchaseObj.transform.position = n_pos;
						
							// Texture names are 1-based: cell index 1 with entry k = 0 reads
							// "shop_pictures_c2_s1".
							TextSp = ShopAtlasPictures.getUnityTexture("shop_pictures_c" + (((i * row) + j) + 1).ToString() + "_s" + (k + 1).ToString());
							PsprPurchase.sprite = Sprite.Create(TextSp, new Rect(0.0f, 0.0f, TextSp.width, TextSp.height), pivot);
							// Only the last-bought entry's purchase stays active and is recorded
							// on the cell; the rest are hidden.
							if(PStrSave_shop.ListLastBuyed[(i * row) + j] == k)
							{
                                PimgCellClass.buyedPurchaseObj = PframeImgClass.PurchaseObj;						
							}
							else
							{
								PframeImgClass.PurchaseObj.SetActive(false);
							}

							//создание glow объекта
							PframeImgClass.PurchaseGlowObj = new GameObject();
							PframeImgClass.PurchaseGlowObj.name = "shop_purchase_glow_" + i.ToString() + "_" + j.ToString() + "_" + k.ToString();
							PsprPurchase = PframeImgClass.PurchaseGlowObj.AddComponent<SpriteRenderer>();
							// The glow sits one z unit below its purchase at four times unit scale
							// and starts hidden.
							n_pos.z -= 1;
							PframeImgClass.PurchaseGlowObj.transform.position = n_pos;
							TextSp = ShopAtlasPictures.getUnityTexture("shop_pictures_c" + (((i * row) + j) + 1).ToString() + "_s" + (k + 1).ToString() + "_glow");
							PsprPurchase.sprite = Sprite.Create(TextSp, new Rect(0.0f, 0.0f, TextSp.width, TextSp.height), pivot);
							PframeImgClass.PurchaseGlowObj.transform.localScale = 4.0f * Vector3.one;
							PframeImgClass.PurchaseGlowObj.SetActive(false);
							//------------------------
						}
					}
					
					//создаем атлас фона для иконок покупки и рамки фона на подменю покупки для текущей клетки
					NextCellImageObj = new GameObject();
				    NextCellImageObj.name = "shop_frame_submenu_" + i.ToString() + "_" + j.ToString();
					ArraySubMenuLists[i, j].Add(NextCellImageObj);
					PsprSubFrame = NextCellImageObj.AddComponent<SpriteRenderer>();
					TextSp = ShopAtlasMenu.getUnityTexture("shop_frame_submenu");
					PsprSubFrame.sprite = Sprite.Create(TextSp, new Rect(0.0f, 0.0f, TextSp.width, TextSp.height), pivot);
					// One z unit off the entries; scale_v3 is a per-cell local, so changing it
					// here does not affect the next cell.
					posCenter.z += 1.0f;
                    // The width covers all entries plus 0.45 world units, read while the backdrop
                    // still has unit scale. PsprCellImage is the last renderer set in the loop,
                    // normally the last price frame. With three entries 0.8 wide and a native
                    // width of 1, the x scale is 3 * 0.8 + 0.45 = 2.85.
                    scale_v3.x = ((float)(menuDataCell.ArrayImageNameSubMenu.Length) * (PsprCellImage.bounds.size.x) / (PsprSubFrame.bounds.size.x)) + (0.45f / PsprSubFrame.bounds.size.x);
                    scale_v3.y += 0.2f / PsprSubFrame.bounds.size.y;
                    NextCellImageObj.transform.localScale = scale_v3;
                    switch((int)openDirect)
					{
					    case (int)En_DirectOpenSubMenu.left:
					    {
                            // Steps back from the last entry by (n - 1) half-widths times 1.1,
                            // which is the middle of the row when entries match in size: three
                            // entries 1.0 wide sit 1.1 apart, so the centre moves back 1.1 onto
                            // the middle one.
                            posCenter.x += (((float)(menuDataCell.ArrayImageNameSubMenu.Length) - 1.0f) * (sizeVector.x / 2.0f)) * kPos_p;
							break;
					    }
					
					    case (int)En_DirectOpenSubMenu.right:
					    {
                            posCenter.x -= (((float)(menuDataCell.ArrayImageNameSubMenu.Length) - 1.0f) * (sizeVector.x / 2.0f)) * kPos_p;
							break;
					    }
					
					    case (int)En_DirectOpenSubMenu.down:
					    {
                            // Down and up rotate the backdrop like the arrow, so its long side
                            // follows the column.
                            NextCellImageObj.transform.rotation = Quaternion.Euler(0.0f, 0.0f, 90.0f);
                            posCenter.y += (((float)(menuDataCell.ArrayImageNameSubMenu.Length) - 1.0f) * (sizeVector.y / 2.0f)) * kPos_p;
							break;
					    }
					
					    case (int)En_DirectOpenSubMenu.up:
				        {
                            NextCellImageObj.transform.rotation = Quaternion.Euler(0.0f, 0.0f, -90.0f);
                            posCenter.y -= (((float)(menuDataCell.ArrayImageNameSubMenu.Length) - 1.0f) * (sizeVector.y / 2.0f)) * kPos_p;
							break;
					    }
					}
					NextCellImageObj.transform.position = posCenter;
					BoxCollider2D PbCollRectTransform3 = NextCellImageObj.AddComponent<BoxCollider2D>();
					PbCollRectTransform3.isTrigger = true;
						
					// The backdrop gets the same trigger collider and cell link as the arrow.
					shop_arrow_submenu_class PshopMenuArrowClass1 = NextCellImageObj.AddComponent<shop_arrow_submenu_class>();
					PshopMenuArrowClass1.Pimage_cell_shop_class = PimgCellClass;
					NextCellImageObj.SetActive(false);
				}
			}
		}
    }
}

    //----------------------------------------------
    public class ShopCellMenuData
	{
        /// <summary>
        /// Texture name in atlas 30 for the cell image.
        /// </summary>
        public string ImageCellName = null;
        /// <summary>
        /// Its length sets the number of entries; ArrayPriceSubMenu and Arrayposv3PurchaseOnScene
        /// are read with the same index, so they need at least as many items.
        /// </summary>
        public string[] ArrayImageNameSubMenu = null;
        public string[] ArrayPriceSubMenu = null;
        public Vector3[] Arrayposv3PurchaseOnScene = null;
    }
