-- RAD Studio database for MariaDB, the SQL Server stand-in: tables and the stored procedures that the
-- stored-procedure classes and writers name. Every result lists its columns in the order its Reader
-- reads them. Insert procedures return the new identity; update and delete report rows affected.
-- Parameters take the column's name, so statements qualify columns with their table.

DROP TABLE IF EXISTS Login;
CREATE TABLE Login (
  LoginID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Email VARCHAR(255) NULL,
  FirstName VARCHAR(100) NULL,
  IsActive TINYINT(1) NOT NULL DEFAULT 0,
  IsAdmin TINYINT(1) NOT NULL DEFAULT 0,
  LastControl INT NOT NULL DEFAULT 0,
  LastName VARCHAR(100) NULL,
  LastProjectID INT NOT NULL DEFAULT 0,
  LastTaskID INT NOT NULL DEFAULT 0,
  LoginName VARCHAR(50) NOT NULL,
  NickName VARCHAR(100) NULL,
  Password VARCHAR(100) NULL,
  Phone VARCHAR(50) NULL
);

DROP TABLE IF EXISTS Milestone;
CREATE TABLE Milestone (
  MilestoneID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  CreateByID INT NOT NULL DEFAULT 0,
  CreatedDate DATETIME NULL,
  ModifiedByID INT NOT NULL DEFAULT 0,
  ModifiedDate DATETIME NULL,
  Name VARCHAR(255) NULL,
  PercentComplete INT NOT NULL DEFAULT 0,
  ProjectID INT NOT NULL DEFAULT 0,
  TaskID INT NOT NULL DEFAULT 0
);

DROP TABLE IF EXISTS Project;
CREATE TABLE Project (
  ProjectID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  AdminUserID INT NOT NULL DEFAULT 0,
  ProjectName VARCHAR(255) NULL
);

DROP TABLE IF EXISTS Task;
CREATE TABLE Task (
  TaskID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  AssignedToID INT NOT NULL DEFAULT 0,
  CreatedByID INT NOT NULL DEFAULT 0,
  CreatedDate DATETIME NULL,
  Duedate DATETIME NULL,
  IsAccepted TINYINT(1) NOT NULL DEFAULT 0,
  IsComplete TINYINT(1) NOT NULL DEFAULT 0,
  IsMilestone TINYINT(1) NOT NULL DEFAULT 0,
  IsRead TINYINT(1) NOT NULL DEFAULT 0,
  MilestonePercent INT NOT NULL DEFAULT 0,
  ModifiedByID INT NOT NULL DEFAULT 0,
  ModifiedDate DATETIME NULL,
  Notes TEXT NULL,
  ParentTaskID INT NOT NULL DEFAULT 0,
  Priority INT NOT NULL DEFAULT 0,
  ProjectID INT NOT NULL DEFAULT 0,
  `Rank` INT NOT NULL DEFAULT 0,
  TaskText TEXT NULL,
  TaskType INT NOT NULL DEFAULT 0,
  TransferToID INT NOT NULL DEFAULT 0
);

DROP TABLE IF EXISTS DatabaseTypes;
CREATE TABLE DatabaseTypes (
  DatabaseTypesID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Name VARCHAR(255) NULL
);

DROP TABLE IF EXISTS Fields;
CREATE TABLE Fields (
  FieldsID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Name VARCHAR(255) NULL,
  TablesID INT NOT NULL DEFAULT 0
);

DROP TABLE IF EXISTS ProjectDefaults;
CREATE TABLE ProjectDefaults (
  ProjectDefaultsID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Name VARCHAR(255) NULL,
  ProjectID INT NOT NULL DEFAULT 0
);

DROP TABLE IF EXISTS ReferencesSets;
CREATE TABLE ReferencesSets (
  ReferencesSetsID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Name VARCHAR(255) NULL,
  ProjectID INT NOT NULL DEFAULT 0
);

DROP TABLE IF EXISTS Tables;
CREATE TABLE Tables (
  TablesID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Name VARCHAR(255) NULL,
  ProjectID INT NOT NULL DEFAULT 0
);

-- The first log-in: an active administrator (see README).
INSERT INTO Login (LoginName, Password, FirstName, IsActive, IsAdmin) VALUES ('admin', 'admin', 'Administrator', 1, 1);

DELIMITER //

-- Login

DROP PROCEDURE IF EXISTS Login_Delete //
CREATE PROCEDURE Login_Delete(IN LoginID INT)
BEGIN
  DELETE FROM Login WHERE Login.LoginID = LoginID;
END //

DROP PROCEDURE IF EXISTS Login_FetchAll //
CREATE PROCEDURE Login_FetchAll()
BEGIN
  SELECT Email, FirstName, IsActive, IsAdmin, LastControl, LastName, LastProjectID, LastTaskID, LoginID, LoginName, NickName, Password, Phone
  FROM Login ORDER BY LoginName;
END //

DROP PROCEDURE IF EXISTS Login_Find //
CREATE PROCEDURE Login_Find(IN LoginID INT)
BEGIN
  SELECT l.Email, l.FirstName, l.IsActive, l.IsAdmin, l.LastControl, l.LastName, l.LastProjectID, l.LastTaskID, l.LoginID, l.LoginName, l.NickName, l.Password, l.Phone
  FROM Login l WHERE l.LoginID = LoginID;
END //

DROP PROCEDURE IF EXISTS Login_FindByLoginName //
CREATE PROCEDURE Login_FindByLoginName(IN LoginName VARCHAR(50))
BEGIN
  SELECT l.Email, l.FirstName, l.IsActive, l.IsAdmin, l.LastControl, l.LastName, l.LastProjectID, l.LastTaskID, l.LoginID, l.LoginName, l.NickName, l.Password, l.Phone
  FROM Login l WHERE l.LoginName = LoginName;
END //

DROP PROCEDURE IF EXISTS Login_Insert //
CREATE PROCEDURE Login_Insert(IN Email VARCHAR(255), IN FirstName VARCHAR(100), IN IsActive TINYINT(1), IN IsAdmin TINYINT(1), IN LastControl INT, IN LastName VARCHAR(100), IN LastProjectID INT, IN LastTaskID INT, IN LoginName VARCHAR(50), IN NickName VARCHAR(100), IN Password VARCHAR(100), IN Phone VARCHAR(50))
BEGIN
  INSERT INTO Login (Email, FirstName, IsActive, IsAdmin, LastControl, LastName, LastProjectID, LastTaskID, LoginName, NickName, Password, Phone)
  VALUES (Email, FirstName, IsActive, IsAdmin, LastControl, LastName, LastProjectID, LastTaskID, LoginName, NickName, Password, Phone);
  SELECT LAST_INSERT_ID();
END //

DROP PROCEDURE IF EXISTS Login_Update //
CREATE PROCEDURE Login_Update(IN Email VARCHAR(255), IN FirstName VARCHAR(100), IN IsActive TINYINT(1), IN IsAdmin TINYINT(1), IN LastControl INT, IN LastName VARCHAR(100), IN LastProjectID INT, IN LastTaskID INT, IN LoginName VARCHAR(50), IN NickName VARCHAR(100), IN Password VARCHAR(100), IN Phone VARCHAR(50), IN LoginID INT)
BEGIN
  UPDATE Login l SET l.Email = Email, l.FirstName = FirstName, l.IsActive = IsActive, l.IsAdmin = IsAdmin, l.LastControl = LastControl, l.LastName = LastName,
    l.LastProjectID = LastProjectID, l.LastTaskID = LastTaskID, l.LoginName = LoginName, l.NickName = NickName, l.Password = Password, l.Phone = Phone
  WHERE l.LoginID = LoginID;
END //

-- Milestone

DROP PROCEDURE IF EXISTS Milestone_Delete //
CREATE PROCEDURE Milestone_Delete(IN MilestoneID INT)
BEGIN
  DELETE FROM Milestone WHERE Milestone.MilestoneID = MilestoneID;
END //

DROP PROCEDURE IF EXISTS Milestone_FetchAll //
CREATE PROCEDURE Milestone_FetchAll()
BEGIN
  SELECT CreateByID, CreatedDate, MilestoneID, ModifiedByID, ModifiedDate, Name, PercentComplete, ProjectID, TaskID
  FROM Milestone ORDER BY MilestoneID;
END //

DROP PROCEDURE IF EXISTS Milestone_Find //
CREATE PROCEDURE Milestone_Find(IN MilestoneID INT)
BEGIN
  SELECT m.CreateByID, m.CreatedDate, m.MilestoneID, m.ModifiedByID, m.ModifiedDate, m.Name, m.PercentComplete, m.ProjectID, m.TaskID
  FROM Milestone m WHERE m.MilestoneID = MilestoneID;
END //

DROP PROCEDURE IF EXISTS Milestone_Insert //
CREATE PROCEDURE Milestone_Insert(IN CreateByID INT, IN CreatedDate DATETIME, IN ModifiedByID INT, IN ModifiedDate DATETIME, IN Name VARCHAR(255), IN PercentComplete INT, IN ProjectID INT, IN TaskID INT)
BEGIN
  INSERT INTO Milestone (CreateByID, CreatedDate, ModifiedByID, ModifiedDate, Name, PercentComplete, ProjectID, TaskID)
  VALUES (CreateByID, CreatedDate, ModifiedByID, ModifiedDate, Name, PercentComplete, ProjectID, TaskID);
  SELECT LAST_INSERT_ID();
END //

DROP PROCEDURE IF EXISTS Milestone_Update //
CREATE PROCEDURE Milestone_Update(IN CreateByID INT, IN CreatedDate DATETIME, IN ModifiedByID INT, IN ModifiedDate DATETIME, IN Name VARCHAR(255), IN PercentComplete INT, IN ProjectID INT, IN TaskID INT, IN MilestoneID INT)
BEGIN
  UPDATE Milestone m SET m.CreateByID = CreateByID, m.CreatedDate = CreatedDate, m.ModifiedByID = ModifiedByID, m.ModifiedDate = ModifiedDate,
    m.Name = Name, m.PercentComplete = PercentComplete, m.ProjectID = ProjectID, m.TaskID = TaskID
  WHERE m.MilestoneID = MilestoneID;
END //

-- Project

DROP PROCEDURE IF EXISTS Project_Delete //
CREATE PROCEDURE Project_Delete(IN ProjectID INT)
BEGIN
  DELETE FROM Project WHERE Project.ProjectID = ProjectID;
END //

DROP PROCEDURE IF EXISTS Project_FetchAll //
CREATE PROCEDURE Project_FetchAll()
BEGIN
  SELECT AdminUserID, ProjectID, ProjectName FROM Project ORDER BY ProjectName;
END //

DROP PROCEDURE IF EXISTS Project_Find //
CREATE PROCEDURE Project_Find(IN ProjectID INT)
BEGIN
  SELECT p.AdminUserID, p.ProjectID, p.ProjectName FROM Project p WHERE p.ProjectID = ProjectID;
END //

DROP PROCEDURE IF EXISTS Project_Insert //
CREATE PROCEDURE Project_Insert(IN AdminUserID INT, IN ProjectName VARCHAR(255))
BEGIN
  INSERT INTO Project (AdminUserID, ProjectName) VALUES (AdminUserID, ProjectName);
  SELECT LAST_INSERT_ID();
END //

DROP PROCEDURE IF EXISTS Project_Update //
CREATE PROCEDURE Project_Update(IN AdminUserID INT, IN ProjectName VARCHAR(255), IN ProjectID INT)
BEGIN
  UPDATE Project p SET p.AdminUserID = AdminUserID, p.ProjectName = ProjectName WHERE p.ProjectID = ProjectID;
END //

-- Task: lists run by priority, highest first, then by rank

DROP PROCEDURE IF EXISTS Task_Delete //
CREATE PROCEDURE Task_Delete(IN TaskID INT)
BEGIN
  DELETE FROM Task WHERE Task.TaskID = TaskID;
END //

DROP PROCEDURE IF EXISTS Task_FetchAll //
CREATE PROCEDURE Task_FetchAll()
BEGIN
  SELECT AssignedToID, CreatedByID, CreatedDate, Duedate, IsAccepted, IsComplete, IsMilestone, IsRead, MilestonePercent, ModifiedByID, ModifiedDate,
    Notes, ParentTaskID, Priority, ProjectID, `Rank`, TaskID, TaskText, TaskType, TransferToID
  FROM Task ORDER BY Priority DESC, `Rank`;
END //

DROP PROCEDURE IF EXISTS Task_FetchAllForProject //
CREATE PROCEDURE Task_FetchAllForProject(IN ProjectID INT, IN AssignedToID INT)
BEGIN
  SELECT t.AssignedToID, t.CreatedByID, t.CreatedDate, t.Duedate, t.IsAccepted, t.IsComplete, t.IsMilestone, t.IsRead, t.MilestonePercent, t.ModifiedByID, t.ModifiedDate,
    t.Notes, t.ParentTaskID, t.Priority, t.ProjectID, t.`Rank`, t.TaskID, t.TaskText, t.TaskType, t.TransferToID
  FROM Task t WHERE t.ProjectID = ProjectID AND t.AssignedToID = AssignedToID ORDER BY t.Priority DESC, t.`Rank`;
END //

DROP PROCEDURE IF EXISTS Task_Find //
CREATE PROCEDURE Task_Find(IN TaskID INT)
BEGIN
  SELECT t.AssignedToID, t.CreatedByID, t.CreatedDate, t.Duedate, t.IsAccepted, t.IsComplete, t.IsMilestone, t.IsRead, t.MilestonePercent, t.ModifiedByID, t.ModifiedDate,
    t.Notes, t.ParentTaskID, t.Priority, t.ProjectID, t.`Rank`, t.TaskID, t.TaskText, t.TaskType, t.TransferToID
  FROM Task t WHERE t.TaskID = TaskID;
END //

DROP PROCEDURE IF EXISTS Task_Insert //
CREATE PROCEDURE Task_Insert(IN AssignedToID INT, IN CreatedByID INT, IN CreatedDate DATETIME, IN Duedate DATETIME, IN IsAccepted TINYINT(1), IN IsComplete TINYINT(1), IN IsMilestone TINYINT(1), IN IsRead TINYINT(1), IN MilestonePercent INT, IN ModifiedByID INT, IN ModifiedDate DATETIME, IN Notes TEXT, IN ParentTaskID INT, IN Priority INT, IN ProjectID INT, IN `Rank` INT, IN TaskText TEXT, IN TaskType INT, IN TransferToID INT)
BEGIN
  INSERT INTO Task (AssignedToID, CreatedByID, CreatedDate, Duedate, IsAccepted, IsComplete, IsMilestone, IsRead, MilestonePercent, ModifiedByID, ModifiedDate, Notes, ParentTaskID, Priority, ProjectID, `Rank`, TaskText, TaskType, TransferToID)
  VALUES (AssignedToID, CreatedByID, CreatedDate, Duedate, IsAccepted, IsComplete, IsMilestone, IsRead, MilestonePercent, ModifiedByID, ModifiedDate, Notes, ParentTaskID, Priority, ProjectID, `Rank`, TaskText, TaskType, TransferToID);
  SELECT LAST_INSERT_ID();
END //

DROP PROCEDURE IF EXISTS Task_Update //
CREATE PROCEDURE Task_Update(IN AssignedToID INT, IN CreatedByID INT, IN CreatedDate DATETIME, IN Duedate DATETIME, IN IsAccepted TINYINT(1), IN IsComplete TINYINT(1), IN IsMilestone TINYINT(1), IN IsRead TINYINT(1), IN MilestonePercent INT, IN ModifiedByID INT, IN ModifiedDate DATETIME, IN Notes TEXT, IN ParentTaskID INT, IN Priority INT, IN ProjectID INT, IN `Rank` INT, IN TaskText TEXT, IN TaskType INT, IN TransferToID INT, IN TaskID INT)
BEGIN
  UPDATE Task t SET t.AssignedToID = AssignedToID, t.CreatedByID = CreatedByID, t.CreatedDate = CreatedDate, t.Duedate = Duedate, t.IsAccepted = IsAccepted,
    t.IsComplete = IsComplete, t.IsMilestone = IsMilestone, t.IsRead = IsRead, t.MilestonePercent = MilestonePercent, t.ModifiedByID = ModifiedByID,
    t.ModifiedDate = ModifiedDate, t.Notes = Notes, t.ParentTaskID = ParentTaskID, t.Priority = Priority, t.ProjectID = ProjectID, t.`Rank` = `Rank`,
    t.TaskText = TaskText, t.TaskType = TaskType, t.TransferToID = TransferToID
  WHERE t.TaskID = TaskID;
END //

-- Definitions: DatabaseTypes, Fields, ProjectDefaults, ReferencesSets, Tables

DROP PROCEDURE IF EXISTS DatabaseTypes_Delete //
CREATE PROCEDURE DatabaseTypes_Delete(IN DatabaseTypesID INT)
BEGIN
  DELETE FROM DatabaseTypes WHERE DatabaseTypes.DatabaseTypesID = DatabaseTypesID;
END //

DROP PROCEDURE IF EXISTS DatabaseTypes_FetchAll //
CREATE PROCEDURE DatabaseTypes_FetchAll()
BEGIN
  SELECT DatabaseTypesID, Name FROM DatabaseTypes ORDER BY DatabaseTypesID;
END //

DROP PROCEDURE IF EXISTS DatabaseTypes_Find //
CREATE PROCEDURE DatabaseTypes_Find(IN DatabaseTypesID INT)
BEGIN
  SELECT d.DatabaseTypesID, d.Name FROM DatabaseTypes d WHERE d.DatabaseTypesID = DatabaseTypesID;
END //

DROP PROCEDURE IF EXISTS DatabaseTypes_Insert //
CREATE PROCEDURE DatabaseTypes_Insert(IN Name VARCHAR(255))
BEGIN
  INSERT INTO DatabaseTypes (Name) VALUES (Name);
  SELECT LAST_INSERT_ID();
END //

DROP PROCEDURE IF EXISTS DatabaseTypes_Update //
CREATE PROCEDURE DatabaseTypes_Update(IN Name VARCHAR(255), IN DatabaseTypesID INT)
BEGIN
  UPDATE DatabaseTypes d SET d.Name = Name WHERE d.DatabaseTypesID = DatabaseTypesID;
END //

DROP PROCEDURE IF EXISTS Fields_Delete //
CREATE PROCEDURE Fields_Delete(IN FieldsID INT)
BEGIN
  DELETE FROM Fields WHERE Fields.FieldsID = FieldsID;
END //

DROP PROCEDURE IF EXISTS Fields_FetchAll //
CREATE PROCEDURE Fields_FetchAll()
BEGIN
  SELECT FieldsID, Name, TablesID FROM Fields ORDER BY FieldsID;
END //

DROP PROCEDURE IF EXISTS Fields_Find //
CREATE PROCEDURE Fields_Find(IN FieldsID INT)
BEGIN
  SELECT f.FieldsID, f.Name, f.TablesID FROM Fields f WHERE f.FieldsID = FieldsID;
END //

DROP PROCEDURE IF EXISTS Fields_Insert //
CREATE PROCEDURE Fields_Insert(IN Name VARCHAR(255), IN TablesID INT)
BEGIN
  INSERT INTO Fields (Name, TablesID) VALUES (Name, TablesID);
  SELECT LAST_INSERT_ID();
END //

DROP PROCEDURE IF EXISTS Fields_Update //
CREATE PROCEDURE Fields_Update(IN Name VARCHAR(255), IN TablesID INT, IN FieldsID INT)
BEGIN
  UPDATE Fields f SET f.Name = Name, f.TablesID = TablesID WHERE f.FieldsID = FieldsID;
END //

DROP PROCEDURE IF EXISTS ProjectDefaults_Delete //
CREATE PROCEDURE ProjectDefaults_Delete(IN ProjectDefaultsID INT)
BEGIN
  DELETE FROM ProjectDefaults WHERE ProjectDefaults.ProjectDefaultsID = ProjectDefaultsID;
END //

DROP PROCEDURE IF EXISTS ProjectDefaults_FetchAll //
CREATE PROCEDURE ProjectDefaults_FetchAll()
BEGIN
  SELECT Name, ProjectDefaultsID, ProjectID FROM ProjectDefaults ORDER BY ProjectDefaultsID;
END //

DROP PROCEDURE IF EXISTS ProjectDefaults_Find //
CREATE PROCEDURE ProjectDefaults_Find(IN ProjectDefaultsID INT)
BEGIN
  SELECT p.Name, p.ProjectDefaultsID, p.ProjectID FROM ProjectDefaults p WHERE p.ProjectDefaultsID = ProjectDefaultsID;
END //

DROP PROCEDURE IF EXISTS ProjectDefaults_Insert //
CREATE PROCEDURE ProjectDefaults_Insert(IN Name VARCHAR(255), IN ProjectID INT)
BEGIN
  INSERT INTO ProjectDefaults (Name, ProjectID) VALUES (Name, ProjectID);
  SELECT LAST_INSERT_ID();
END //

DROP PROCEDURE IF EXISTS ProjectDefaults_Update //
CREATE PROCEDURE ProjectDefaults_Update(IN Name VARCHAR(255), IN ProjectID INT, IN ProjectDefaultsID INT)
BEGIN
  UPDATE ProjectDefaults p SET p.Name = Name, p.ProjectID = ProjectID WHERE p.ProjectDefaultsID = ProjectDefaultsID;
END //

DROP PROCEDURE IF EXISTS ReferencesSets_Delete //
CREATE PROCEDURE ReferencesSets_Delete(IN ReferencesSetsID INT)
BEGIN
  DELETE FROM ReferencesSets WHERE ReferencesSets.ReferencesSetsID = ReferencesSetsID;
END //

DROP PROCEDURE IF EXISTS ReferencesSets_FetchAll //
CREATE PROCEDURE ReferencesSets_FetchAll()
BEGIN
  SELECT Name, ProjectID, ReferencesSetsID FROM ReferencesSets ORDER BY ReferencesSetsID;
END //

DROP PROCEDURE IF EXISTS ReferencesSets_Find //
CREATE PROCEDURE ReferencesSets_Find(IN ReferencesSetsID INT)
BEGIN
  SELECT r.Name, r.ProjectID, r.ReferencesSetsID FROM ReferencesSets r WHERE r.ReferencesSetsID = ReferencesSetsID;
END //

DROP PROCEDURE IF EXISTS ReferencesSets_Insert //
CREATE PROCEDURE ReferencesSets_Insert(IN Name VARCHAR(255), IN ProjectID INT)
BEGIN
  INSERT INTO ReferencesSets (Name, ProjectID) VALUES (Name, ProjectID);
  SELECT LAST_INSERT_ID();
END //

DROP PROCEDURE IF EXISTS ReferencesSets_Update //
CREATE PROCEDURE ReferencesSets_Update(IN Name VARCHAR(255), IN ProjectID INT, IN ReferencesSetsID INT)
BEGIN
  UPDATE ReferencesSets r SET r.Name = Name, r.ProjectID = ProjectID WHERE r.ReferencesSetsID = ReferencesSetsID;
END //

DROP PROCEDURE IF EXISTS Tables_Delete //
CREATE PROCEDURE Tables_Delete(IN TablesID INT)
BEGIN
  DELETE FROM Tables WHERE Tables.TablesID = TablesID;
END //

DROP PROCEDURE IF EXISTS Tables_FetchAll //
CREATE PROCEDURE Tables_FetchAll()
BEGIN
  SELECT Name, ProjectID, TablesID FROM Tables ORDER BY TablesID;
END //

DROP PROCEDURE IF EXISTS Tables_Find //
CREATE PROCEDURE Tables_Find(IN TablesID INT)
BEGIN
  SELECT t.Name, t.ProjectID, t.TablesID FROM Tables t WHERE t.TablesID = TablesID;
END //

DROP PROCEDURE IF EXISTS Tables_Insert //
CREATE PROCEDURE Tables_Insert(IN Name VARCHAR(255), IN ProjectID INT)
BEGIN
  INSERT INTO Tables (Name, ProjectID) VALUES (Name, ProjectID);
  SELECT LAST_INSERT_ID();
END //

DROP PROCEDURE IF EXISTS Tables_Update //
CREATE PROCEDURE Tables_Update(IN Name VARCHAR(255), IN ProjectID INT, IN TablesID INT)
BEGIN
  UPDATE Tables t SET t.Name = Name, t.ProjectID = ProjectID WHERE t.TablesID = TablesID;
END //

DELIMITER ;
