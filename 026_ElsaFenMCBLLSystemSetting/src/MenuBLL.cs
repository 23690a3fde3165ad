/*
 * Loads a two-level menu definition from an XML file into one shared static XmlDocument, then
 * turns it into Menu objects. LoadMenuFile must run first; GetFirstMenu and GetSecondMenu return
 * early or empty while no document has been created. GetFirstMenu builds every top-level menu, its
 * child menus and their privileges into the static SystemMenuList, while GetSecondMenu returns a
 * new list of the child menus of one top-level flag. Listing and creating menus in the database
 * goes through one static DAL object obtained from FactoryTC.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using ElsaFen.MC.IDAL;
using ElsaFen.Common.Entities;
using System.Collections;
using Framework.Utility;
using System.IO;

//功能：处理菜单相关的内容
using Framework.Global.Enviroment;
using ElsaFen.MC.BLL.HR;
using ElsaFen.MC.BLL.Report;

namespace ElsaFen.MC.BLL.SystemSetting
{
    /// <summary>
    /// All members are static, so the loaded document, the menu list and the current menu are
    /// shared by every caller in the process.
    /// </summary>
    public class MenuBLL
    {
        /// <summary>
        /// Created on the first LoadMenuFile call and reused by later loads; both menu readers
        /// check it for null before reading.
        /// </summary>
        private static XmlDocument xmlDoc = null;
        /// <summary>
        /// 是否读菜单文件成功
        /// </summary>
        public static bool LoadMenuFileOK = false;
        //保存当前菜单的实体类别（主要用于通用的功能如通用查询）
        private static Menu currentMenu = new Menu();
        /// <summary>
        /// Only stores and returns the value; nothing in this class reads it.
        /// </summary>
        public static Menu CurrentMenu   
        {
            set { currentMenu = value; }
            get { return currentMenu; }
        }
        //保存所有菜单的列表数据
        private static List<Menu> systemMenuList = new List<Menu>();
        /// <summary>
        /// Returns the same list instance that GetFirstMenu appends to, not a copy.
        /// </summary>
        public static List<Menu> SystemMenuList
        {
            get { return systemMenuList; }
        }
        /// <summary>
        /// Obtained once when the type is initialized and shared by GetMenuPrivilegeDetail,
        /// GetAllMenu and CreateMenu.
        /// </summary>
        private static IMenu menuDal = FactoryTC.CreateMenu();

        /// <summary>
        /// 读取菜单文件 
        /// </summary>
        /// <param name="xmlFilePath">菜单文件路径</param>
        /// <returns></returns>
        public static bool LoadMenuFile(string xmlFilePath)
        {
            if (xmlDoc == null)
            {
                xmlDoc = new XmlDocument();
                // With no resolver, external resources such as DTDs or external entities
                // referenced by the file are not fetched while loading.
                xmlDoc.XmlResolver = null;
            }
            try
            {
                xmlDoc.Load(xmlFilePath);
                // Set only after Load succeeds; every exception below is logged and swallowed, and
                // the method returns the flag's current value.
                LoadMenuFileOK = true;
            }
            catch (FileNotFoundException exp)
            {
                //记录日志
                WriteException.Write(exp,exp.Message);
            }
            catch (System.IO.FileLoadException exp)
            {
                //记录日志
                WriteException.Write(exp,exp.Message);
            }
            catch (System.Exception exp)
            {
                //记录日志
                WriteException.Write(exp,exp.Message);
            }
            return LoadMenuFileOK;
        }

        /// <summary>
        /// 从菜单称配置文件中读取菜单信息
        /// </summary>
        public static void GetFirstMenu()
        {
            if (xmlDoc == null) return;
            Menu firstMenu = null;

            Menu secondMenu = null;

            // The document's root element must be named Menus for the walk below to find the
            // top-level entries.
            XmlNode rootNode = xmlDoc.SelectSingleNode("Menus");
            XmlNodeList rootChildList = rootNode.ChildNodes;
            foreach (XmlNode firstMenuNode in rootChildList)
            {
                // XML comments are skipped at the top level; any other node here is cast to
                // XmlElement.
                if(firstMenuNode.Name == "#comment")
                {
                    continue;
                }
                XmlElement firstMenuElement = (XmlElement)firstMenuNode;
                firstMenu = new Menu();
                firstMenu.MenuNo = firstMenuElement.GetAttribute("MenuNo");
                firstMenu.MenuFlag = firstMenuElement.GetAttribute("MenuFlag");
                firstMenu.Remark = firstMenuElement.GetAttribute("Remark");
                // Only the exact value "1" counts as true; a missing attribute reads as an empty
                // string and gives false.
                firstMenu.UserFlag = firstMenuElement.GetAttribute("UserFlag") == "1";
                firstMenu.childMenuList = new List<Menu>();

                //二级菜单信息
                XmlNodeList secondMenuList = firstMenuNode.ChildNodes;
                // Every child node of a top-level element is read as a second-level menu.
                foreach (XmlNode secondMenuNode in secondMenuList)
                {
                    XmlElement secondMenuElement = (XmlElement)secondMenuNode;
                    secondMenu = new Menu();
                    secondMenu.MenuNo = secondMenuElement.GetAttribute("MenuNo");
                    secondMenu.MenuFlag = secondMenuElement.GetAttribute("MenuFlag");
                    secondMenu.Remark = secondMenuElement.GetAttribute("Remark");
                    secondMenu.UserFlag = secondMenuElement.GetAttribute("UserFlag")=="1";
                    secondMenu.ModelName = secondMenuElement.GetAttribute("ModelName");
                    secondMenu.HelpURL = secondMenuElement.GetAttribute("HelpURL");
                    // Compared after upper-casing, so "true", "True" and "TRUE" all give true; a
                    // missing attribute gives false.
                    secondMenu.GLCheckBoxVisiable = secondMenuElement.GetAttribute("ShowCheckBox").ToUpper()=="TRUE";
                    secondMenu.GridListVisiable = secondMenuElement.GetAttribute("ShowGridList").ToUpper()=="TRUE";
                    secondMenu.FunctionBtnVisiable = secondMenuElement.GetAttribute("ShowFunctionBtn").ToUpper()=="TRUE";
                    secondMenu.AllowOperator = secondMenuElement.GetAttribute("AllowOperator");
                    // Must follow the AllowOperator assignment above, because the privileges are
                    // parsed from that value.
                    secondMenu.privilegeList = GetSecondPrivilege(secondMenu);
                    // Links each child to its parent through the parent's MenuNo.
                    secondMenu.ParentNo = firstMenu.MenuNo;
                    //菜单附加的一些参数
                    if(secondMenuNode.ChildNodes.Count > 0)
                    {
                        // Child elements of a second-level menu are read into a single Menupara,
                        // so the list always holds exactly one entry.
                        Menupara p = GetSecondMenuParam(secondMenuNode);
                        secondMenu.menuparaList = new List<Menupara> { p };
                    }
                    firstMenu.childMenuList.Add(secondMenu);
                }
                // Appends without clearing, so each call adds the full set of top-level menus to
                // the shared list again.
                systemMenuList.Add(firstMenu);

            }
        }
        /// <summary>
        /// 从菜单称配置文件中读取菜单信息
        /// </summary>
        public static List<Menu> GetSecondMenu(string firstMenuFlag)
        {
            if (xmlDoc == null) return new List<Menu>();
            List<Menu> secondMenuList = new List<Menu>();
            Menu secondMenu = null;

            XmlNode rootNode = xmlDoc.SelectSingleNode("Menus");
            XmlNodeList rootChildList = rootNode.ChildNodes;
            foreach (XmlNode firstMenuNode in rootChildList)
            {
                if (firstMenuNode.Name == "#comment")
                {
                    continue;
                }
                XmlElement firstMenuElement = (XmlElement)firstMenuNode;
                string FirstMenuFlag = firstMenuElement.GetAttribute("MenuFlag");
                // Case-sensitive comparison of the top-level MenuFlag; the break below stops at
                // the first matching element.
                if (FirstMenuFlag == firstMenuFlag)
                {
                    //二级菜单信息
                    XmlNodeList secondMenuNodeList = firstMenuNode.ChildNodes;
                    foreach (XmlNode secondMenuNode in secondMenuNodeList)
                    {
                        XmlElement secondMenuElement = (XmlElement)secondMenuNode;
                        secondMenu = new Menu();
                        secondMenu.MenuNo = secondMenuElement.GetAttribute("MenuNo");
                        secondMenu.MenuFlag = secondMenuElement.GetAttribute("MenuFlag");
                        secondMenu.UserFlag = secondMenuElement.GetAttribute("UserFlag") == "1";
                        secondMenu.ModelName = secondMenuElement.GetAttribute("ModelName");
                        secondMenu.HelpURL = secondMenuElement.GetAttribute("HelpURL");
                        secondMenu.GLCheckBoxVisiable = secondMenuElement.GetAttribute("ShowCheckBox").ToUpper() == "TRUE";
                        secondMenu.GridListVisiable = secondMenuElement.GetAttribute("ShowGridList").ToUpper() == "TRUE";
                        secondMenu.FunctionBtnVisiable = secondMenuElement.GetAttribute("ShowFunctionBtn").ToUpper() == "TRUE";
                        //菜单附加的一些参数
                        if (secondMenuNode.ChildNodes.Count > 0)
                        {
                            // Same single-parameter reading as GetFirstMenu; Remark, AllowOperator
                            // and privileges are not filled in this method.
                            Menupara p = GetSecondMenuParam(secondMenuNode);
                            secondMenu.menuparaList = new List<Menupara> { p };
                        }
                        secondMenuList.Add(secondMenu);
                    }
                    break;
                }
            }
            // Empty when no top-level element has the requested flag.
            return secondMenuList;

        }
        /// <summary>
        /// Reads fixed child elements by name; the visibility flags are true only when the text,
        /// lower-cased, equals "true".
        /// </summary>
        private static Menupara GetSecondMenuParam(XmlNode secondMenuNode)
        {
            Menupara p = new Menupara();
            p.menu_dal_name = secondMenuNode.SelectSingleNode("MenuDALName").InnerText;
            p.menu_entity_name = secondMenuNode.SelectSingleNode("MenuEntityName").InnerText;
            p.field1_name = secondMenuNode.SelectSingleNode("Field1Name").InnerText;
            p.field2_name = secondMenuNode.SelectSingleNode("Field2Name").InnerText;
            p.field1_caption = secondMenuNode.SelectSingleNode("Field1Caption").InnerText;
            p.field2_caption = secondMenuNode.SelectSingleNode("Field2Caption").InnerText;
            p.field1_visible = secondMenuNode.SelectSingleNode("Field1Visible").InnerText.ToLower() == "true";
            p.field2_visible = secondMenuNode.SelectSingleNode("Field2Visible").InnerText.ToLower() == "true";
            string strColumnWidth = secondMenuNode.SelectSingleNode("Field1ColumnWidth").InnerText;
            // Default width when the text is empty: "" gives 60, "80" gives 80; an unparsable text
            // such as "abc" gives 0, because int.TryParse writes 0 on failure.
            int columnWidth = 60;
            if (!string.IsNullOrEmpty(strColumnWidth))
            {
                int.TryParse(strColumnWidth, out columnWidth);
            }
            p.field1_columnwidth = columnWidth;
            return p;
        }
        private static List<Privilege> GetSecondPrivilege(Menu menu)
        {
            string FindStr = ",";
            string privilegeStr = menu.AllowOperator;
            List<Privilege> PrivilegeList = new List<Privilege>();
            if (!string.IsNullOrEmpty(privilegeStr))
            {
                Privilege subPrivilege;
                // Splits on commas and keeps empty entries: "Add,Edit" gives two privileges,
                // "Add,,Edit" gives three with an empty middle name.
                string[] privilegeList = privilegeStr.Split(FindStr.ToCharArray());
                for(int i=0;i<privilegeList.Length;i++)
                {
                    subPrivilege = new Privilege();
                    subPrivilege.privilege_name = privilegeList[i];
                    // Each privilege points back to its owning menu.
                    subPrivilege.menu = menu;
               PrivilegeList.Add(subPrivilege);
                }
            }
            return PrivilegeList;
        }
        /// <summary>
        /// 获取菜单和权限详细信息列表数据
        /// </summary>
        /// <returns></returns>
        public static List<Menu> GetMenuPrivilegeDetail()
        {
            // The fetch join returns one row per menu and privilege pair, so distinct collapses
            // them to one Menu each; results are ordered by menu id, then privilege id.
            string Hql = "select distinct a from Menu a left join fetch  a.privilegeList b order by a.id,b.id";
            return new List<Menu>((IList<Menu>)menuDal.GetEntities(Hql, null));
        }
        public static List<Menu> GetAllMenu()
        {
            return new List<Menu>((IList<Menu>)menuDal.FindAll());
        }
        public static bool CreateMenu(Menu menu)
        {
            // A non-null result from Create is treated as success.
            return menuDal.Create(menu) != null ? true : false;
        }

    }
}
