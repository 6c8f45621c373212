CREATE TABLE EmployeeTBL (Emp_ID, Emp_Code, Emp_Postal_Code, Emp_Full_Name, Emp_Ref, Emp_Confirmed, Emp_Group_ID);
CREATE TABLE FGR_RefTBL (Ref_ID, MasterNo, ParentRef_ID, Value);
CREATE TABLE TAF_VisitorDrugAreaGoodsTBL (taf_Emp_ID_Visitor);
CREATE TABLE UserGoodsViewReceipt (ID, Code, Title, Pro_Title_Group, Pro_Title_Unit, INV_UserKey, Pro_Active, SetID);
INSERT INTO FGR_RefTBL VALUES (1,455,1670,'5'),(2,455,1670,'x');
INSERT INTO EmployeeTBL VALUES (1,'V1','K1','Zand','R',1,1),(2,'V2','K2','Amir','R',1,1),
(3,'','','','R',1,2),(4,'','','','R',1,1),(5,'','','','',1,1);
INSERT INTO TAF_VisitorDrugAreaGoodsTBL VALUES (4);
INSERT INTO UserGoodsViewReceipt VALUES (1,'','','','','K1',1,NULL),(2,'','','','','K1',1,0),
(3,'','','','','K1',0,NULL),(4,'','','','','K1',1,7);
