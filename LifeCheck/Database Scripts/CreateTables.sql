-- LifeCheck database tables (schema version 5.74).
-- Run by DatabaseDataAccess.CreateDatabase and the detach wizard; batches are split on GO lines.
CREATE TABLE [dbo].[audit] (
	[audit_id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[action] int NULL,
	[datetime] datetime NULL,
	[department_name] nvarchar(255) NULL,
	[user_login] nvarchar(255) NULL,
	[partnumber] nvarchar(255) NULL,
	[lifecode] nvarchar(255) NULL,
	[comments] nvarchar(max) NULL
);
GO

CREATE TABLE [dbo].[chassistype] (
	[chassistype_id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[chassistype_name] nvarchar(255) NULL,
	[customer_id] int NULL
);
GO

CREATE TABLE [dbo].[distributionlist] (
	[distributionlist_id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[distributionlist_name] nvarchar(255) NULL
);
GO

CREATE TABLE [dbo].[distributionlistmember] (
	[distributionlistmember_id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[distributionlist_id] int NULL,
	[group_id] int NULL,
	[ipersonnel_id] int NULL,
	[user_id] int NULL
);
GO

CREATE TABLE [dbo].[fault] (
	[fault_id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[customer_id] int NULL,
	[fault_chassis_attr1] nvarchar(255) NULL,
	[fault_chassis_attr2] nvarchar(255) NULL,
	[fault_chassis_attr3] nvarchar(255) NULL,
	[fault_chassis_attr4] nvarchar(255) NULL,
	[fault_chassis_attr5] nvarchar(255) NULL,
	[fault_chassis_attr6] nvarchar(255) NULL,
	[fault_closed] bit NULL DEFAULT 0,
	[fault_closedon] datetime NULL,
	[fault_created] datetime NULL,
	[fault_created_date] datetime NULL,
	[fault_creator_id] int NULL,
	[fault_deleted] bit NULL DEFAULT 0,
	[fault_description] nvarchar(max) NULL,
	[fault_number] nvarchar(255) NULL,
	[fault_owner_id] int NULL,
	[fault_parent_id] int NULL,
	[fault_responsible_id] int NULL,
	[fault_rootcause] nvarchar(255) NULL,
	[fault_title] nvarchar(255) NULL,
	[faultarea_id] int NULL,
	[faultpriority_id] int NULL,
	[faultstatus_id] int NULL,
	[ichassishistory_id] int NULL,
	[ilocation_id] int NULL
);
GO

CREATE TABLE [dbo].[faultarea] (
	[faultarea_id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[faultarea_name] nvarchar(255) NULL
);
GO

CREATE TABLE [dbo].[faultcomponent] (
	[faultcomponent_id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[customer_id] int NULL,
	[fault_id] int NULL,
	[icomponent_id] int NULL
);
GO

CREATE TABLE [dbo].[faulthistory] (
	[faulthistory_id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[customer_id] int NULL,
	[idepartment_id] int NULL,
	[user_id] int NULL,
	[fault_id] int NULL,
	[faulthistory_action] int NULL DEFAULT 0,
	[faulthistory_date] datetime NULL,
	[faulthistory_description] nvarchar(max) NULL
);
GO

CREATE TABLE [dbo].[faultpriority] (
	[faultpriority_id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[customer_id] int NULL,
	[faultpriority_color] nvarchar(255) NULL,
	[faultpriority_name] nvarchar(255) NULL,
	[faultpriority_sequence] int NULL DEFAULT 0
);
GO

CREATE TABLE [dbo].[faultstatus] (
	[faultstatus_id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[customer_id] int NULL,
	[faultstatus_name] nvarchar(255) NULL,
	[faultstatus_sequence] int NULL DEFAULT 0
);
GO

CREATE TABLE [dbo].[group] (
	[group_id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[group_name] nvarchar(255) NULL,
	[group_sequence] int NULL DEFAULT 0
);
GO

CREATE TABLE [dbo].[grouppersonnel] (
	[grouppersonnel_id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[group_id] int NULL,
	[ipersonnel_id] int NULL
);
GO

CREATE TABLE [dbo].[iallocationeventsession] (
	[iallocationeventsession_id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[iallocationsession_id] int NULL,
	[ievent_id] int NULL
);
GO

CREATE TABLE [dbo].[iallocationitem] (
	[iallocationitem_id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[iallocationitem_heading] nvarchar(255) NULL,
	[iallocationitem_option1] nvarchar(255) NULL,
	[iallocationitem_option2] nvarchar(255) NULL,
	[iallocationitem_option3] nvarchar(255) NULL,
	[iallocationitem_option4] nvarchar(255) NULL,
	[iallocationitem_option5] nvarchar(255) NULL,
	[iallocationitem_parent_id] int NULL,
	[iallocationitem_sequence] int NULL DEFAULT 0,
	[ichassistemplate_id] int NULL,
	[ichassistemplatepart_id] int NULL
);
GO

CREATE TABLE [dbo].[iallocationsession] (
	[iallocationsession_id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[iallocationsession_name] nvarchar(255) NULL,
	[iallocationsession_sequence] int NULL DEFAULT 0,
	[iallocationsession_type] int NULL DEFAULT 0
);
GO

CREATE TABLE [dbo].[iallocationstatus] (
	[iallocationstatus_id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[iallocationstatus_color] nvarchar(255) NULL,
	[iallocationstatus_default] bit NULL DEFAULT 0,
	[iallocationstatus_identifier] nvarchar(255) NULL,
	[iallocationstatus_name] nvarchar(255) NULL,
	[ichecknames_id] int NULL
);
GO

CREATE TABLE [dbo].[icalibration] (
	[icalibration_id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[icalibration_name] nvarchar(255) NULL,
	[icalibration_type] int NULL DEFAULT 0,
	[icalibration_units] nvarchar(255) NULL
);
GO

CREATE TABLE [dbo].[icalibrationlimit] (
	[icalibrationlimit_id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[icalibration_id] int NULL,
	[icalibrationlimit_max] float NULL DEFAULT 0,
	[icalibrationlimit_min] float NULL DEFAULT 0,
	[icomponent_id] int NULL
);
GO

CREATE TABLE [dbo].[icalibrationvalue] (
	[icalibrationvalue_id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[icalibration_id] int NULL,
	[icalibrationvalue_date] datetime NULL,
	[icalibrationvalue_distance] float NULL DEFAULT 0,
	[icalibrationvalue_factored_distance] float NULL DEFAULT 0,
	[icalibrationvalue_note] nvarchar(255) NULL,
	[icalibrationvalue_value] float NULL DEFAULT 0,
	[icomponent_id] int NULL,
	[idepartment_id] int NULL,
	[ipart_id] int NULL
);
GO

CREATE TABLE [dbo].[ichassisdetails] (
	[ichassisdetails_id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[chassistype_id] int NULL,
	[ichassisdetails_distance] float NULL DEFAULT 0,
	[ichassisdetails_duration1] int NULL DEFAULT 0,
	[ichassisdetails_duration2] int NULL DEFAULT 0,
	[ichassisdetails_make] nvarchar(255) NULL,
	[ichassisdetails_model] nvarchar(255) NULL,
	[ichassisdetails_name] nvarchar(255) NULL,
	[ichassisdetails_serial] nvarchar(255) NULL,
	[ichassisdetails_supplier] nvarchar(255) NULL,
	[ichassisdetails_supply_date] datetime NULL,
	[ichassisdetails_teamcomponents] bit NULL DEFAULT 0,
	[ichassistemplate_id] int NULL,
	[idriver_id] int NULL,
	[iraceformula_id] int NULL,
	[team_id] int NULL
);
GO

CREATE TABLE [dbo].[ichassishistory] (
	[ichassishistory_id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[ichassishistory_comments] nvarchar(max) NULL,
	[ichassishistory_created] bit NULL DEFAULT 0,
	[ichassishistory_cycles] int NULL DEFAULT 0,
	[ichassishistory_date] datetime NULL,
	[ichassishistory_description] nvarchar(max) NULL,
	[ichassishistory_distance] float NULL DEFAULT 0,
	[ichassishistory_drivername] nvarchar(255) NULL,
	[ichassishistory_duration] int NULL DEFAULT 0,
	[ichassishistory_duration2] int NULL DEFAULT 0,
	[ichassishistory_position] int NULL DEFAULT 0,
	[ichassishistory_sessionname] nvarchar(255) NULL,
	[ichassishistory_starts] int NULL DEFAULT 0,
	[ichassishistory_subsession] int NULL DEFAULT 0,
	[ichassishistory_updated] bit NULL DEFAULT 0,
	[ilocation_id] int NULL,
	[odometer_reading] int NULL DEFAULT 0,
	[user_id] int NULL,
	[eventname] nvarchar(255) NULL
);
GO

CREATE TABLE [dbo].[ichassistemplate] (
	[ichassistemplate_id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[ichassistemplate_category] nvarchar(255) NULL,
	[ichassistemplate_name] nvarchar(255) NULL,
	[ichassistemplate_options] int NULL DEFAULT 0,
	[ichassistemplate_retired] bit NULL DEFAULT 0,
	[ichassistemplate_type] int NULL DEFAULT 0,
	[iraceformula_id] int NULL
);
GO

CREATE TABLE [dbo].[ichassistemplatecomponent] (
	[ichassistemplatecomponent_id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[ichassistemplate_id] int NULL,
	[ichassistemplatecomponent_chassisname] nvarchar(255) NULL,
	[ichassistemplatepart_id] int NULL,
	[icomponent_id] int NULL
);
GO

CREATE TABLE [dbo].[ichassistemplatepart] (
	[ichassistemplatepart_id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[ichassistemplate_id] int NULL,
	[ichassistemplatepart_buildsheet_field] nvarchar(255) NULL,
	[ichassistemplatepart_comment] nvarchar(max) NULL,
	[ichassistemplatepart_count] int NULL DEFAULT 0,
	[ichassistemplatepart_optional] bit NULL DEFAULT 0,
	[ichassistemplatepart_parent_id] int NULL,
	[ipart_id] int NULL,
	[ipartclass_id] int NULL
);
GO

CREATE TABLE [dbo].[ichecknames] (
	[ichecknames_id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[ichecknames_name] nvarchar(255) NULL,
	[ichecknames_subcheck1_id] int NULL,
	[ichecknames_subcheck2_id] int NULL,
	[ichecknames_subcheck3_id] int NULL,
	[ichecknames_subcheck4_id] int NULL,
	[ichecknames_subcheck5_id] int NULL,
	[ichecknames_subcheck6_id] int NULL
);
GO

CREATE TABLE [dbo].[icheckvalues] (
	[icheckvalues_id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[ichecktype_id] int NULL,
	[icheckvalues_calendar_interval] int NULL DEFAULT 0,
	[icheckvalues_calendar_last] datetime NULL,
	[icheckvalues_calendar_units] int NULL DEFAULT 0,
	[icheckvalues_distance_run] float NULL DEFAULT 0,
	[icheckvalues_duration_race_new] int NULL DEFAULT 0,
	[icheckvalues_duration_run] int NULL DEFAULT 0,
	[icheckvalues_duration_test_new] int NULL DEFAULT 0,
	[icheckvalues_indeterminate] bit NULL DEFAULT 0,
	[icheckvalues_life_new] float NULL DEFAULT 0,
	[icheckvalues_test_new] float NULL DEFAULT 0,
	[icomponent_id] int NULL
);
GO

CREATE TABLE [dbo].[icircuit] (
	[icircuit_id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[icircuit_lap_distance] float NULL DEFAULT 0,
	[icircuit_name] nvarchar(255) NULL,
	[icircuit_order] int NULL DEFAULT 0
);
GO

CREATE TABLE [dbo].[icomponent] (
	[icomponent_id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[hide_department_id] int NULL,
	[icomponent_accident] int NULL DEFAULT 0,
	[icomponent_allocated_id] int NULL,
	[icomponent_barcode] nvarchar(255) NULL,
	[icomponent_batch_number] nvarchar(255) NULL,
	[icomponent_comment_flag] int NULL DEFAULT 0,
	[icomponent_cost] float NULL DEFAULT 0,
	[icomponent_count] int NULL DEFAULT 0,
	[icomponent_created] bit NULL DEFAULT 0,
	[icomponent_current_direction] int NULL DEFAULT 0,
	[icomponent_cycles_run] int NULL DEFAULT 0,
	[icomponent_date_added] datetime NULL,
	[icomponent_deleted] datetime NULL,
	[icomponent_deletedby] nvarchar(255) NULL,
	[icomponent_delivery_date] datetime NULL,
	[icomponent_detached_department_id] int NULL,
	[icomponent_direction_locked] bit NULL DEFAULT 0,
	[icomponent_distance_run] float NULL DEFAULT 0,
	[icomponent_duration2_run] int NULL DEFAULT 0,
	[icomponent_duration_race_new] int NULL DEFAULT 0,
	[icomponent_duration_run] int NULL DEFAULT 0,
	[icomponent_duration_test_new] int NULL DEFAULT 0,
	[icomponent_expires] datetime NULL,
	[icomponent_fitted_id] int NULL,
	[icomponent_inuse] bit NULL DEFAULT 0,
	[icomponent_issue_number] nvarchar(255) NULL,
	[icomponent_lastupdated] datetime NULL,
	[icomponent_lastupissue] nvarchar(255) NULL,
	[icomponent_lastused] datetime NULL,
	[icomponent_life_cfwd] float NULL DEFAULT 0,
	[icomponent_life_new] float NULL DEFAULT 0,
	[icomponent_life_test_new] float NULL DEFAULT 0,
	[icomponent_life_weighted] float NULL DEFAULT 0,
	[icomponent_life_weighted_limit] float NULL DEFAULT 0,
	[icomponent_lifecode] nvarchar(255) NULL,
	[icomponent_lifecode_temporary] bit NULL DEFAULT 0,
	[icomponent_note_to_acknowledge] bit NULL DEFAULT 0,
	[icomponent_notes] nvarchar(max) NULL,
	[icomponent_onorder] int NULL DEFAULT 0,
	[icomponent_parent_id] int NULL,
	[icomponent_specification] nvarchar(max) NULL,
	[icomponent_startcount] int NULL DEFAULT 0,
	[icomponent_status] int NULL DEFAULT 1,
	[icomponent_td17_end] datetime NULL,
	[icomponent_td17_start] datetime NULL,
	[icomponent_td17_uniqueuid] nvarchar(255) NULL,
	[icomponent_uiilnotes] nvarchar(max) NULL,
	[icomponent_updated] bit NULL DEFAULT 0,
	[icomponent_weight] float NULL DEFAULT 0,
	[ifactor_id] int NULL,
	[ilocation_id] int NULL,
	[ipart_id] int NULL,
	[ipurchaseorder_id] int NULL,
	[lock_department_id] int NULL,
	[owner_department_id] int NULL,
	[parent_component_id] int NULL,
	[team_id] int NULL,
	[parent_part_id] int NULL
);
GO

CREATE TABLE [dbo].[icomponentextension] (
	[icomponentextension_id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[icomponentextension_datatype] int NULL DEFAULT 0,
	[icomponentextension_mandatory] bit NULL DEFAULT 0,
	[icomponentextension_name] nvarchar(255) NULL
);
GO

CREATE TABLE [dbo].[icomponentextensionvalue] (
	[icomponentextensionvalue_id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[icomponent_id] int NULL,
	[icomponentextension_id] int NULL,
	[icomponentextensionvalue_value] nvarchar(max) NULL
);
GO

CREATE TABLE [dbo].[icomponenthistory] (
	[icomponenthistory_id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[ichassishistory_id] int NULL,
	[icomponent_id] int NULL,
	[icomponenthistory_comment] nvarchar(max) NULL,
	[icomponenthistory_created] bit NULL DEFAULT 0,
	[icomponenthistory_factor_value] float NULL DEFAULT 0,
	[icomponenthistory_parentcomponent_id] int NULL,
	[icomponenthistory_updated] bit NULL DEFAULT 0,
	[ifactor_id] int NULL
);
GO

CREATE TABLE [dbo].[icomponentstatus] (
	[icomponentstatus_id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[distributionlist_id] int NULL,
	[emailtemplate_id] int NULL,
	[icomponentstatus_chassisaction] int NULL DEFAULT 0,
	[icomponentstatus_color] nvarchar(255) NULL,
	[icomponentstatus_in_id] int NULL,
	[icomponentstatus_name] nvarchar(255) NULL,
	[icomponentstatus_options] int NULL DEFAULT 0,
	[icomponentstatus_out_id] int NULL,
	[icomponentstatus_strikeout] bit NULL DEFAULT 0,
	[user_id] int NULL
);
GO

CREATE TABLE [dbo].[icountry] (
	[icountry_id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[icountry_name] nvarchar(255) NULL,
	[icountry_vatrate] float NULL DEFAULT 0
);
GO

CREATE TABLE [dbo].[idepartment] (
	[idepartment_id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[customer_id] int NULL,
	[idepartment_isdetached] bit NULL DEFAULT 0,
	[idepartment_isloggedin] bit NULL DEFAULT 0,
	[idepartment_level] int NULL DEFAULT 0,
	[idepartment_name] nvarchar(255) NULL,
	[idepartment_password] nvarchar(255) NULL,
	[team_id] int NULL,
	[ownercolor] nvarchar(255) NULL,
	[rights] int NULL
);
GO

CREATE TABLE [dbo].[idetachedupdate] (
	[idetachedupdate_id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[idetachedupdate_action] int NULL DEFAULT 0,
	[idetachedupdate_rowid] int NULL DEFAULT 0,
	[idetachedupdate_table] int NULL DEFAULT 0
);
GO

CREATE TABLE [dbo].[idocument] (
	[idocument_id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[idepartment_id] int NULL,
	[idocument_date] datetime NULL,
	[idocument_description] nvarchar(max) NULL,
	[idocument_filename] nvarchar(255) NULL,
	[idocument_parent_id] int NULL,
	[idocument_type] int NULL DEFAULT 0,
	[user_id] int NULL
);
GO

CREATE TABLE [dbo].[idriver] (
	[idriver_id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[idriver_name] nvarchar(255) NULL,
	[idriver_retired] bit NULL DEFAULT 0
);
GO

CREATE TABLE [dbo].[ieventallocationchassis] (
	[ieventallocationchassis_id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[iallocationsession_id] int NULL,
	[ichassistemplate_id] int NULL,
	[idriver_id] int NULL,
	[ievent_id] int NULL,
	[ieventallocationchassis_distance] float NULL DEFAULT 0,
	[ilocation_id] int NULL
);
GO

CREATE TABLE [dbo].[ieventallocationcomponent] (
	[ieventallocationcomponent_id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[iallocation_status] int NULL DEFAULT 0,
	[iallocationitem_id] int NULL,
	[iallocationstatus_id] int NULL,
	[icomponent_allocated_id] int NULL,
	[icomponent_fitted_id] int NULL,
	[idriver_id] int NULL,
	[ieventallocationchassis_id] int NULL,
	[ieventallocationcomponent_notes] nvarchar(max) NULL,
	[ieventallocationcomponent_option] int NULL DEFAULT 0
);
GO

CREATE TABLE [dbo].[ieventname] (
	[ieventname_id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[icustomer_id] int NULL,
	[ieventname_name] nvarchar(255) NULL
);
GO

CREATE TABLE [dbo].[ievents] (
	[ievent_id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[ichassishistory_id] int NULL,
	[icircuit_id] int NULL,
	[ievent_allday] bit NULL DEFAULT 0,
	[ievent_allocation] bit NULL DEFAULT 0,
	[ievent_category] int NULL DEFAULT 0,
	[ievent_description] nvarchar(max) NULL,
	[ievent_distance] float NULL DEFAULT 0,
	[ievent_end_datetime] datetime NULL,
	[ievent_end_timezone] nvarchar(255) NULL,
	[ievent_start_datetime] datetime NULL,
	[ievent_start_timezone] nvarchar(255) NULL,
	[ievent_subject] nvarchar(255) NULL,
	[iraceformula_id] int NULL,
	[isession_id] int NULL
);
GO

CREATE TABLE [dbo].[ieventsession] (
	[ieventsession_id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[ieventname_id] int NULL,
	[isession_id] int NULL
);
GO

CREATE TABLE [dbo].[ilocation] (
	[ilocation_id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[distributionlist_id] int NULL,
	[emailtemplate_id] int NULL,
	[ichassistemplate_id] int NULL,
	[icomponentstatus_in_id] int NULL,
	[icomponentstatus_out_id] int NULL,
	[idepartment_id] int NULL,
	[ilocation_deleted] bit NULL DEFAULT 0,
	[ilocation_detached_department_id] int NULL,
	[ilocation_guid] uniqueidentifier NULL DEFAULT NEWID(),
	[ilocation_ischassis] bit NULL DEFAULT 0,
	[ilocation_locked] bit NULL DEFAULT 0,
	[ilocation_name] nvarchar(255) NULL,
	[ilocation_options] int NULL DEFAULT 0,
	[ilocation_parent_id] int NULL,
	[ilocation_retired] bit NULL DEFAULT 0,
	[iservicesheet_in_id] int NULL,
	[iservicesheet_out_id] int NULL,
	[team_id] int NULL,
	[user_id] int NULL
);
GO

CREATE TABLE [dbo].[inote] (
	[inote_id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[idepartment_id] int NULL,
	[inote_date] datetime NULL,
	[inote_parent_id] int NULL,
	[inote_text] nvarchar(max) NULL,
	[inote_type] int NULL DEFAULT 0,
	[notecategory_id] int NULL,
	[user_id] int NULL
);
GO

CREATE TABLE [dbo].[iopticalfibrecore] (
	[iopticalfibrecore_id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[icomponent_id] int NULL,
	[iopticalfibrecore_corenumber] int NULL DEFAULT 0,
	[iopticalfibrecore_eventname] nvarchar(255) NULL,
	[iopticalfibrecore_fail_date] datetime NULL,
	[iopticalfibrecore_fail_distance] int NULL DEFAULT 0,
	[iopticalfibrecore_fail_exdistance] int NULL DEFAULT 0,
	[iopticalfibrecore_fail_user] nvarchar(255) NULL,
	[iopticalfibrecore_failed] bit NULL DEFAULT 0,
	[iopticalfibrecore_notes] nvarchar(max) NULL
);
GO

CREATE TABLE [dbo].[ipart] (
	[ipart_id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[team_id] int NULL,
	[ichassistemplate_id] int NULL,
	[ifactor_id] int NULL,
	[imanufacturer_id] int NULL,
	[ipart_catalogname] nvarchar(255) NULL,
	[ipart_catalogpage] int NULL DEFAULT 0,
	[ipart_cost] float NULL DEFAULT 0,
	[ipart_created] bit NULL DEFAULT 0,
	[ipart_default_duration_race] int NULL DEFAULT 0,
	[ipart_default_duration_test] int NULL DEFAULT 0,
	[ipart_default_life_race] float NULL DEFAULT 0,
	[ipart_default_life_test] float NULL DEFAULT 0,
	[ipart_default_life_weighted_limit] float NULL DEFAULT 0,
	[ipart_default_service_race] float NULL DEFAULT 0,
	[ipart_default_service_test] float NULL DEFAULT 0,
	[ipart_deleted] datetime NULL,
	[ipart_deletedby] nvarchar(255) NULL,
	[ipart_description] nvarchar(max) NULL,
	[ipart_directional] bit NULL DEFAULT 0,
	[ipart_documents] nvarchar(max) NULL,
	[ipart_expires] bit NULL DEFAULT 0,
	[ipart_icon] nvarchar(255) NULL,
	[ipart_image] nvarchar(255) NULL,
	[ipart_islifed] bit NULL DEFAULT 0,
	[ipart_lastlifecode] nvarchar(255) NULL,
	[ipart_leaddays] int NULL DEFAULT 0,
	[ipart_lineitem] nvarchar(255) NULL,
	[ipart_lowstock1] int NULL DEFAULT 0,
	[ipart_lowstock2] int NULL DEFAULT 0,
	[ipart_manufacturer_number] nvarchar(255) NULL,
	[ipart_minstock] int NULL DEFAULT 0,
	[ipart_number] nvarchar(255) NULL,
	[ipart_parentpart_id] int NULL,
	[ipart_quantityoncar] int NULL DEFAULT 0,
	[ipart_retired] bit NULL DEFAULT 0,
	[ipart_singleuse] bit NULL DEFAULT 0,
	[ipart_type] int NULL DEFAULT 0,
	[ipart_uiil] bit NULL DEFAULT 0,
	[ipart_updated] bit NULL DEFAULT 0,
	[ipartclass_id] int NULL,
	[isubsection_id] int NULL,
	[isupplier_id] int NULL,
	[owner_department_id] int NULL,
	[partcategory_id] int NULL
);
GO

CREATE TABLE [dbo].[ipartclass] (
	[ipartclass_id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[ipartclass_category] nvarchar(255) NULL,
	[ipartclass_iscomponent] bit NULL DEFAULT 0,
	[ipartclass_name] nvarchar(255) NULL
);
GO

CREATE TABLE [dbo].[ipartrequest] (
	[ipartrequest_id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[idepartment_id] int NULL,
	[ipart_id] int NULL,
	[ipartrequest_date] datetime NULL,
	[ipartrequest_description] nvarchar(max) NULL,
	[ipartrequest_notes] nvarchar(max) NULL,
	[ipartrequest_quantity] int NULL DEFAULT 0,
	[ipartrequest_status] int NULL DEFAULT 0,
	[ipurchaseorder_id] int NULL
);
GO

CREATE TABLE [dbo].[ipersonnel] (
	[ipersonnel_id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[customer_id] int NULL,
	[group_id] int NULL,
	[idepartment_id] int NULL,
	[ipersonnel_initials] nvarchar(255) NULL,
	[ipersonnel_name] nvarchar(255) NULL,
	[person_disabled] bit NULL DEFAULT 0,
	[person_email] nvarchar(255) NULL,
	[person_mobile] nvarchar(255) NULL,
	[person_notes] nvarchar(max) NULL,
	[person_notificationflags] int NULL DEFAULT 0,
	[person_position] nvarchar(255) NULL,
	[person_telephone] nvarchar(255) NULL,
	[person_title] nvarchar(255) NULL
);
GO

CREATE TABLE [dbo].[ipoline] (
	[ipoline_id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[ievent_id] int NULL,
	[ipart_id] int NULL,
	[ipoline_amount_paid] real NULL DEFAULT 0,
	[ipoline_completed] bit NULL DEFAULT 0,
	[ipoline_contract_date] datetime NULL,
	[ipoline_costcentre] nvarchar(255) NULL,
	[ipoline_count] int NULL DEFAULT 0,
	[ipoline_description] nvarchar(max) NULL,
	[ipoline_expected_date] datetime NULL,
	[ipoline_invoice_number] nvarchar(255) NULL,
	[ipoline_issue_number] nvarchar(255) NULL,
	[ipoline_paid] bit NULL DEFAULT 0,
	[ipoline_received_count] int NULL DEFAULT 0,
	[ipoline_request_number] nvarchar(255) NULL,
	[ipoline_sent_to_accounts] bit NULL DEFAULT 0,
	[ipoline_unitcost] real NULL DEFAULT 0,
	[ipurchaseorder_id] int NULL,
	[team_id] int NULL
);
GO

CREATE TABLE [dbo].[ipurchaseorder] (
	[ipurchaseorder_id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[ievent_id] int NULL,
	[ipurchaseorder_amount_paid] float NULL DEFAULT 0,
	[ipurchaseorder_authorisedby] nvarchar(255) NULL,
	[ipurchaseorder_costcentre] nvarchar(255) NULL,
	[ipurchaseorder_created_date] datetime NULL,
	[ipurchaseorder_createdby] nvarchar(255) NULL,
	[ipurchaseorder_currency] nvarchar(255) NULL,
	[ipurchaseorder_invoice_number] nvarchar(255) NULL,
	[ipurchaseorder_notes] nvarchar(max) NULL,
	[ipurchaseorder_number] nvarchar(255) NULL,
	[ipurchaseorder_paid] bit NULL DEFAULT 0,
	[ipurchaseorder_printed] bit NULL DEFAULT 0,
	[ipurchaseorder_request_number] nvarchar(255) NULL,
	[ipurchaseorder_requestedby] nvarchar(255) NULL,
	[ipurchaseorder_requiredby] nvarchar(255) NULL,
	[ipurchaseorder_status] int NULL DEFAULT 0,
	[ipurchaseorder_vat_payable] bit NULL DEFAULT 0,
	[isupplier_id] int NULL
);
GO

CREATE TABLE [dbo].[iraceformula] (
	[iraceformula_id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[iraceformula_colour] nvarchar(255) NULL,
	[iraceformula_name] nvarchar(255) NULL
);
GO

CREATE TABLE [dbo].[ireceivedcomponent] (
	[ireceivedcomponent_id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[ipart_id] int NULL,
	[ipoline_id] int NULL,
	[ireceivedcomponent_advicenote] nvarchar(255) NULL,
	[ireceivedcomponent_date] datetime NULL,
	[ireceivedcomponent_description] nvarchar(max) NULL,
	[ireceivedcomponent_grn] nvarchar(255) NULL,
	[ireceivedcomponent_lifecode] nvarchar(255) NULL,
	[ireceivedcomponent_partnumber] nvarchar(255) NULL
);
GO

CREATE TABLE [dbo].[isection] (
	[isection_id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[isection_name] nvarchar(255) NULL
);
GO

CREATE TABLE [dbo].[iservicesheet] (
	[iservicesheet_id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[iservicesheet_in_id] int NULL,
	[iservicesheet_name] nvarchar(255) NULL,
	[iservicesheet_out_id] int NULL,
	[iservicesheet_retired] bit NULL DEFAULT 0
);
GO

CREATE TABLE [dbo].[iservicesheetanswer] (
	[iservicesheetanswer_id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[iservicesheetanswer_answer] nvarchar(max) NULL,
	[iservicesheetanswer_notes] nvarchar(max) NULL,
	[iservicesheetcompleted_id] int NULL,
	[iservicesheetquestion_id] int NULL
);
GO

CREATE TABLE [dbo].[iservicesheetcompleted] (
	[iservicesheetcompleted_id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[icomponent_id] int NULL,
	[icomponenthistory_id] int NULL,
	[iservicesheet_id] int NULL,
	[iservicesheetcompleted_byname] nvarchar(255) NULL,
	[iservicesheetcompleted_checkname] nvarchar(255) NULL,
	[iservicesheetcompleted_date] datetime NULL,
	[iservicesheetcompleted_notes] nvarchar(max) NULL,
	[iservicesheetcompleted_sheetname] nvarchar(255) NULL
);
GO

CREATE TABLE [dbo].[iservicesheetpart] (
	[iservicesheetpart_id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[ichecknames_id] int NULL,
	[ipart_id] int NULL,
	[iservicesheet_id] int NULL
);
GO

CREATE TABLE [dbo].[iservicesheetquestion] (
	[iservicesheetquestion_id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[iservicesheet_id] int NULL,
	[iservicesheetquestion_category] nvarchar(255) NULL,
	[iservicesheetquestion_subcategory] nvarchar(255) NULL,
	[iservicesheetquestion_text] nvarchar(max) NULL,
	[iservicesheetquestion_type] int NULL DEFAULT 0
);
GO

CREATE TABLE [dbo].[isession] (
	[isession_id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[isession_distance] float NULL DEFAULT 0,
	[isession_name] nvarchar(255) NULL,
	[isession_order] int NULL DEFAULT 0
);
GO

CREATE TABLE [dbo].[isettings] (
	[isettings_id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[isettings_key] int NULL DEFAULT 0,
	[isettings_value] nvarchar(max) NULL,
	[key] AS ([isettings_key]),
	[value] AS ([isettings_value])
);
GO

CREATE TABLE [dbo].[isubsection] (
	[isubsection_id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[isection_id] int NULL,
	[isubsection_name] nvarchar(255) NULL
);
GO

CREATE TABLE [dbo].[isupplier] (
	[isupplier_id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[icountry_id] int NULL,
	[isupplier_address] nvarchar(255) NULL,
	[isupplier_bank_address] nvarchar(255) NULL,
	[isupplier_bank_country] nvarchar(255) NULL,
	[isupplier_bank_iban] nvarchar(255) NULL,
	[isupplier_bank_name] nvarchar(255) NULL,
	[isupplier_bank_swift] nvarchar(255) NULL,
	[isupplier_bank_vat] nvarchar(255) NULL,
	[isupplier_city] nvarchar(255) NULL,
	[isupplier_code] nvarchar(255) NULL,
	[isupplier_contact_email] nvarchar(255) NULL,
	[isupplier_contact_name] nvarchar(255) NULL,
	[isupplier_contact_telephone] nvarchar(255) NULL,
	[isupplier_name] nvarchar(255) NULL,
	[isupplier_notes] nvarchar(max) NULL,
	[isupplier_payment_days] int NULL DEFAULT 0,
	[isupplier_payment_method] int NULL DEFAULT 0,
	[isupplier_postcode] nvarchar(255) NULL,
	[isupplier_region] nvarchar(255) NULL,
	[isupplier_terms] nvarchar(255) NULL,
	[isupplier_www] nvarchar(255) NULL,
	[isuppliertype_id] int NULL
);
GO

CREATE TABLE [dbo].[isuppliertype] (
	[isuppliertype_id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[isuppliertype_name] nvarchar(255) NULL
);
GO

CREATE TABLE [dbo].[iuserpermission] (
	[iuserpermission_id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[iuserpermission_control_id] int NULL,
	[iuserpermission_enable] bit NULL DEFAULT 0,
	[iuserpermission_type] int NULL DEFAULT 0,
	[user_id] int NULL
);
GO

CREATE TABLE [dbo].[iwebhook] (
	[id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[name] nvarchar(255) NULL,
	[description] nvarchar(max) NULL,
	[ipart_id] int NULL,
	[icomponent_id] int NULL,
	[action] int NULL,
	[ichecknames_id] int NULL,
	[from_status_id] int NULL,
	[to_status_id] int NULL,
	[from_department_id] int NULL,
	[to_department_id] int NULL,
	[from_location_id] int NULL,
	[to_location_id] int NULL,
	[trigger_url] nvarchar(max) NULL,
	[enabled] bit NOT NULL DEFAULT 1
);
GO

CREATE TABLE [dbo].[iwebhookevent] (
	[id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[iwebhook_id] int NULL,
	[icomponent_id] int NULL,
	[action] int NULL,
	[trigger_url] nvarchar(max) NULL,
	[payload] nvarchar(max) NULL,
	[status] int NOT NULL DEFAULT 0,
	[retry_count] int NOT NULL DEFAULT 0,
	[last_retry_date] datetime NULL,
	[last_error] nvarchar(max) NULL,
	[date_created] datetime NOT NULL DEFAULT GETDATE(),
	[created_by] nvarchar(255) NULL,
	[date_completed] datetime NULL,
	[locked_by] nvarchar(255) NULL,
	[locked_until] datetime NULL
);
GO

CREATE TABLE [dbo].[iwebhookprocessor] (
	[id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[computer_name] nvarchar(255) NULL,
	[description] nvarchar(max) NULL,
	[enabled] bit NOT NULL DEFAULT 1,
	[date_added] datetime NOT NULL DEFAULT GETDATE(),
	[last_active] datetime NULL
);
GO

CREATE TABLE [dbo].[notecategory] (
	[notecategory_id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[customer_id] int NULL,
	[notecategory_name] nvarchar(255) NULL
);
GO

CREATE TABLE [dbo].[notification] (
	[notification_id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[customer_id] int NULL,
	[notification_action] int NULL DEFAULT 0,
	[notification_flags] int NULL DEFAULT 0,
	[notification_ishtml] bit NULL DEFAULT 0,
	[notification_subjectline] nvarchar(255) NULL,
	[notification_template] nvarchar(max) NULL,
	[notification_type] int NULL DEFAULT 0
);
GO

CREATE TABLE [dbo].[partcalibration] (
	[id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[ipart_id] int NULL,
	[icalibration_id] int NULL,
	[limit_min] real NULL,
	[limit_max] real NULL
);
GO

CREATE TABLE [dbo].[partcategory] (
	[partcategory_id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[partcategory_name] nvarchar(255) NULL
);
GO

CREATE TABLE [dbo].[securityanswer] (
	[securityanswer_id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[team_id] int NULL,
	[teamuser_id] int NULL,
	[user_id] int NULL,
	[securityquestion_id] int NULL,
	[answer] nvarchar(max) NULL,
	[id] AS ([securityanswer_id])
);
GO

CREATE TABLE [dbo].[securityquestion] (
	[securityquestion_id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[question] nvarchar(max) NULL
);
GO

CREATE TABLE [dbo].[team] (
	[team_id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[customer_id] int NULL,
	[enable_web] bit NULL DEFAULT 0,
	[team_name] nvarchar(255) NULL
);
GO

CREATE TABLE [dbo].[teamuser] (
	[teamuser_id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[team_id] int NULL,
	[admin] bit NOT NULL DEFAULT 0,
	[name] nvarchar(255) NULL,
	[logon] nvarchar(255) NULL,
	[email] nvarchar(255) NULL,
	[telephone] nvarchar(255) NULL,
	[2fa_method] nvarchar(10) NOT NULL DEFAULT 'N',
	[2fa_sent] datetime NULL,
	[2fa_expiry] datetime NULL,
	[2fa_token] nvarchar(255) NULL,
	[salt] nvarchar(255) NULL,
	[password] nvarchar(255) NULL,
	[password_lastupdated] datetime NULL,
	[forgot_password_sent] datetime NULL,
	[forgot_password_expiry] datetime NULL,
	[forgot_password_token] nvarchar(255) NULL,
	[invite_sent] datetime NULL,
	[invite_expiry] datetime NULL,
	[invite_token] nvarchar(255) NULL,
	[enabled] bit NOT NULL DEFAULT 0
);
GO

CREATE TABLE [dbo].[uiil] (
	[uiil_id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[uiil_type] nvarchar(255) NULL,
	[created_date] datetime NULL,
	[created_by] nvarchar(255) NULL,
	[revision] nvarchar(255) NULL,
	[file_name] nvarchar(255) NULL,
	[sheet_name] nvarchar(255) NULL,
	[event_name] nvarchar(255) NULL,
	[session_name] nvarchar(255) NULL,
	[submitted_date] datetime NULL,
	[submitted_by] nvarchar(255) NULL
);
GO

CREATE TABLE [dbo].[upissue] (
	[upissue_id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[upissue_date] datetime NULL,
	[upissue_lifecode] nvarchar(255) NULL,
	[upissue_new_part_id] int NULL,
	[upissue_original_part_id] int NULL,
	[upissue_user] nvarchar(255) NULL
);
GO

CREATE TABLE [dbo].[user] (
	[user_id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[customer_id] int NULL,
	[department_id] int NULL,
	[team_id] int NULL,
	[user_accesslevel] int NULL DEFAULT 0,
	[user_email] nvarchar(255) NULL,
	[user_lastlogin] datetime NULL,
	[user_lastpasswords] nvarchar(255) NULL,
	[user_loggedin] bit NULL DEFAULT 0,
	[user_login] nvarchar(255) NULL,
	[user_login_count] int NULL DEFAULT 0,
	[user_login_token] nvarchar(255) NULL,
	[user_name] nvarchar(255) NULL,
	[user_ownercolor] nvarchar(255) NULL,
	[user_password] nvarchar(255) NULL,
	[user_password_lastupdated] datetime NULL,
	[user_rights] int NULL DEFAULT 0,
	[user_salt] nvarchar(255) NULL
);
GO

CREATE TABLE [dbo].[version] (
	[major] int NOT NULL,
	[minor] int NOT NULL
);
GO

CREATE TABLE [dbo].[wheelhistory] (
	[wheelhistory_id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[ichassishistory_id] int NULL,
	[icomponent_id] int NULL,
	[parent_component_id] int NULL,
	[wheelhistory_parent_id] int NULL,
	[distance] float NULL,
	[cycles] int NULL
);
GO

CREATE TABLE [dbo].[imanufacturer] (
	[imanufacturer_id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[imanufacturer_address] nvarchar(255) NULL,
	[imanufacturer_city] nvarchar(255) NULL,
	[imanufacturer_contact_email] nvarchar(255) NULL,
	[imanufacturer_contact_name] nvarchar(255) NULL,
	[imanufacturer_contact_telephone] nvarchar(255) NULL,
	[imanufacturer_name] nvarchar(255) NULL,
	[imanufacturer_notes] nvarchar(max) NULL,
	[imanufacturer_postcode] nvarchar(255) NULL,
	[imanufacturer_region] nvarchar(255) NULL,
	[imanufacturer_terms] nvarchar(255) NULL,
	[imanufacturer_www] nvarchar(255) NULL
);
GO

CREATE TABLE [dbo].[ispecificationnames] (
	[ispecificationnames_id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[ispecificationnames_name] nvarchar(255) NULL
);
GO

CREATE TABLE [dbo].[ispecificationvalues] (
	[ispecificationvalues_id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[ispecificationvalues_quantity] real NULL DEFAULT 0,
	[ispecificationname_id] int NULL,
	[ipart_id] int NULL
);
GO

CREATE TABLE [dbo].[ifactornames] (
	[ifactornames_id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[ifactornames_name] nvarchar(255) NULL
);
GO

CREATE TABLE [dbo].[ifactorvalues] (
	[ifactorvalues_id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[icircuit_id] int NULL,
	[ifactor_id] int NULL,
	[ifactorvalues_value] float NULL DEFAULT 0
);
GO

CREATE TABLE [dbo].[icostcentre] (
	[icostcentre_id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[icostcentre_name] nvarchar(255) NULL
);
GO

CREATE TABLE [dbo].[iassembly] (
	[iassembly_id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[iassembly_to_id] int NULL,
	[icomponent_id] int NULL,
	[ipart_id] int NULL
);
GO

CREATE TABLE [dbo].[ifactor] (
	[ifactor_id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[ifactor_maximum] float NULL DEFAULT 0,
	[ifactor_minimum] float NULL DEFAULT 0,
	[ifactor_name] nvarchar(255) NULL
);
GO

CREATE TABLE [dbo].[iversion] (
	[iversion_major] int NOT NULL,
	[iversion_minor] int NOT NULL
);
GO

CREATE TABLE [dbo].[isupplierpart] (
	[isupplierpart_id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[isupplier_id] int NULL,
	[ipart_id] int NULL
);
GO
CREATE TABLE [dbo].[ifailedcomponent] (
	[ifailedcomponent_id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[icomponent_id] int NULL,
	[icomponentstatus_id] int NULL,
	[ifailedcomponent_date] datetime NULL,
	[ifailedcomponent_notes] nvarchar(max) NULL,
	[user_id] int NULL,
	[ifailedcomponent_distance_run] float NULL DEFAULT 0,
	[ifailedcomponent_duration1_run] int NULL DEFAULT 0,
	[ifailedcomponent_duration2_run] int NULL DEFAULT 0,
	[ifailedcomponent_restoration_date] datetime NULL,
	[ifailedcomponent_restoration_user_id] int NULL,
	[ifailedcomponent_restoration_notes] nvarchar(max) NULL
);
GO

