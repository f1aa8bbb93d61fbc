-- LifeCheck initial data (schema version 5.74). Run after CreateTables.sql and CreateIndexes.sql.
-- The schema version that LifeCheckDataAccess.MajorVersion / MinorVersion (5, 74) are compared with.
INSERT INTO [iversion] ([iversion_major], [iversion_minor]) VALUES (5, 74);
INSERT INTO [version] ([major], [minor]) VALUES (5, 74);
GO
-- Settings: 92 RaceDatabaseCurrent (this is the factory database), 271 MobileAccessKey (the
-- instance id that mobile devices send in their 'instance-id' header). Every other setting
-- takes the default that the code gives it until it is set.
INSERT INTO [isettings] ([isettings_key], [isettings_value]) VALUES (92, N'N');
INSERT INTO [isettings] ([isettings_key], [isettings_value]) VALUES (271, N'LIFECHECK-LOCAL');
GO
-- The administrators' department, looked up by name (Department.AdminDepartmentName).
INSERT INTO [idepartment] ([customer_id], [idepartment_name], [idepartment_level], [idepartment_isdetached], [idepartment_isloggedin], [idepartment_password])
	VALUES (0, N'Admin', 0, 0, 0, N'');
-- The holding department (level -1, Department.HoldingDepartmentName) that GetHoldingDepartment reads.
INSERT INTO [idepartment] ([customer_id], [idepartment_name], [idepartment_level], [idepartment_isdetached], [idepartment_isloggedin], [idepartment_password])
	VALUES (0, N'Holding Area', -1, 0, 0, N'');
GO
-- Its location, where used single-use components go (Department Settings lists the holding department's locations).
INSERT INTO [ilocation] ([idepartment_id], [ilocation_name]) SELECT [idepartment_id], N'Scrap' FROM [idepartment] WHERE [idepartment_level] = -1;
-- The Admin department's two standard locations, as DepartmentAdd gives every new department (Department Settings
-- and Import Parts take the logged-in department's first location).
INSERT INTO [ilocation] ([idepartment_id], [ilocation_name], [emailtemplate_id]) SELECT [idepartment_id], N'Location 1', 6 FROM [idepartment] WHERE [idepartment_name] = N'Admin';
INSERT INTO [ilocation] ([idepartment_id], [ilocation_name], [emailtemplate_id]) SELECT [idepartment_id], N'Location 2', 6 FROM [idepartment] WHERE [idepartment_name] = N'Admin';
GO
-- The first user: login 'admin', password 'LifeCheck1'. user_password is
-- Utility.EncryptSha256WithSalt('LifeCheck1', user_salt), the form User.CheckPassword compares.
INSERT INTO [user] ([customer_id], [department_id], [user_name], [user_email], [user_login], [user_password], [user_salt],
	[user_password_lastupdated], [user_lastpasswords], [user_accesslevel], [user_rights], [user_ownercolor], [user_loggedin], [user_login_count])
	SELECT 0, [idepartment_id], N'Administrator', N'', N'admin',
		N'6ec151c0d393afdc9f32708b38bb51d81cf5f51aeb15ce56cda0cfde837a885f', N'TGlmZUNoZWNrSW5pdGlhbA==',
		GETDATE(), N'', 0, 0, N'', 0, 0
	FROM [idepartment] WHERE [idepartment_name] = N'Admin';
GO
-- Component statuses: 'Active' is status 1, the one components return to; the built-in statuses
-- (ComponentStatus.ProtectedStatuses) are looked up by name by Colour Coding and the status counts.
INSERT INTO [icomponentstatus] ([icomponentstatus_name], [icomponentstatus_color], [icomponentstatus_options], [icomponentstatus_chassisaction], [icomponentstatus_strikeout])
	VALUES (N'Active', N'#FFFFFF', 0, 0, 0);
INSERT INTO [icomponentstatus] ([icomponentstatus_name], [icomponentstatus_color], [icomponentstatus_options], [icomponentstatus_chassisaction], [icomponentstatus_strikeout])
	VALUES (N'Under Inspection', N'#FFFF00', 0, 0, 0);
INSERT INTO [icomponentstatus] ([icomponentstatus_name], [icomponentstatus_color], [icomponentstatus_options], [icomponentstatus_chassisaction], [icomponentstatus_strikeout])
	VALUES (N'Quarantined', N'#FF0000', 0, 0, 1);
INSERT INTO [icomponentstatus] ([icomponentstatus_name], [icomponentstatus_color], [icomponentstatus_options], [icomponentstatus_chassisaction], [icomponentstatus_strikeout])
	VALUES (N'To Service', N'#FFFFFF', 0, 0, 0);
INSERT INTO [icomponentstatus] ([icomponentstatus_name], [icomponentstatus_color], [icomponentstatus_options], [icomponentstatus_chassisaction], [icomponentstatus_strikeout])
	VALUES (N'Out to Service', N'#FFFFFF', 0, 0, 0);
INSERT INTO [icomponentstatus] ([icomponentstatus_name], [icomponentstatus_color], [icomponentstatus_options], [icomponentstatus_chassisaction], [icomponentstatus_strikeout])
	VALUES (N'Accident Damaged', N'#FFFFFF', 0, 0, 0);
INSERT INTO [icomponentstatus] ([icomponentstatus_name], [icomponentstatus_color], [icomponentstatus_options], [icomponentstatus_chassisaction], [icomponentstatus_strikeout])
	VALUES (N'FAILED', N'#FFFFFF', 0, 0, 0);
INSERT INTO [icomponentstatus] ([icomponentstatus_name], [icomponentstatus_color], [icomponentstatus_options], [icomponentstatus_chassisaction], [icomponentstatus_strikeout])
	VALUES (N'Retired', N'#FFFFFF', 0, 0, 0);
INSERT INTO [icomponentstatus] ([icomponentstatus_name], [icomponentstatus_color], [icomponentstatus_options], [icomponentstatus_chassisaction], [icomponentstatus_strikeout])
	VALUES (N'Test ONLY', N'#FFFFFF', 0, 0, 0);
GO
INSERT INTO [ipartclass] ([ipartclass_name], [ipartclass_category], [ipartclass_iscomponent]) VALUES (N'Component', N'', 1);
INSERT INTO [ipartclass] ([ipartclass_name], [ipartclass_category], [ipartclass_iscomponent]) VALUES (N'Assembly', N'', 1);
INSERT INTO [ipartclass] ([ipartclass_name], [ipartclass_category], [ipartclass_iscomponent]) VALUES (N'Consumable', N'', 0);
GO
-- The check that FormAddComponent gives a new part's first component (setting PartAddService, default Y).
INSERT INTO [ichecknames] ([ichecknames_name]) VALUES (N'Service');
INSERT INTO [notecategory] ([customer_id], [notecategory_name]) VALUES (0, N'General');
INSERT INTO [chassistype] ([customer_id], [chassistype_name]) VALUES (0, N'Race Car');
GO
-- The first section, with its first sub-section as Data Setup gives a new section (a section is never
-- left without one, and the last section cannot be deleted); Data Setup adds the others.
INSERT INTO [isection] ([isection_name]) VALUES (N'Section 1');
INSERT INTO [isubsection] ([isection_id], [isubsection_name]) SELECT [isection_id], N'Sub Section 1' FROM [isection];
GO
INSERT INTO [faultstatus] ([customer_id], [faultstatus_name], [faultstatus_sequence]) VALUES (0, N'Open', 1);
INSERT INTO [faultstatus] ([customer_id], [faultstatus_name], [faultstatus_sequence]) VALUES (0, N'In Progress', 2);
INSERT INTO [faultstatus] ([customer_id], [faultstatus_name], [faultstatus_sequence]) VALUES (0, N'Resolved', 3);
INSERT INTO [faultpriority] ([customer_id], [faultpriority_name], [faultpriority_sequence], [faultpriority_color]) VALUES (0, N'Low', 1, N'#008000');
INSERT INTO [faultpriority] ([customer_id], [faultpriority_name], [faultpriority_sequence], [faultpriority_color]) VALUES (0, N'Medium', 2, N'#FFA500');
INSERT INTO [faultpriority] ([customer_id], [faultpriority_name], [faultpriority_sequence], [faultpriority_color]) VALUES (0, N'High', 3, N'#FF0000');
GO
INSERT INTO [securityquestion] ([question]) VALUES (N'What was the name of your first school?');
INSERT INTO [securityquestion] ([question]) VALUES (N'In which town were you born?');
INSERT INTO [securityquestion] ([question]) VALUES (N'What was the make of your first car?');
GO
