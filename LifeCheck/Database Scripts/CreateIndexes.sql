-- LifeCheck database indexes (schema version 5.74). Run after CreateTables.sql.
-- idx_icomponent_ipartlifecode_deleted is the index that DatabaseDataAccess.DropComponentIndexes drops and recreates.
CREATE UNIQUE INDEX [idx_icomponent_ipartlifecode_deleted] ON [dbo].[icomponent] ([ipart_id], [icomponent_lifecode], [icomponent_deleted]);
GO
CREATE INDEX [idx_icomponent_ilocation_id] ON [dbo].[icomponent] ([ilocation_id]);
GO
CREATE INDEX [idx_icomponent_parent_id] ON [dbo].[icomponent] ([icomponent_parent_id]);
GO
CREATE INDEX [idx_icomponent_lifecode] ON [dbo].[icomponent] ([icomponent_lifecode]);
GO
CREATE INDEX [idx_icomponenthistory_icomponent_id] ON [dbo].[icomponenthistory] ([icomponent_id]);
GO
CREATE INDEX [idx_icomponenthistory_ichassishistory_id] ON [dbo].[icomponenthistory] ([ichassishistory_id]);
GO
CREATE INDEX [idx_ichassishistory_ilocation_id] ON [dbo].[ichassishistory] ([ilocation_id], [ichassishistory_date]);
GO
CREATE INDEX [idx_ichassishistory_date] ON [dbo].[ichassishistory] ([ichassishistory_date]);
GO
CREATE INDEX [idx_icheckvalues_icomponent_id] ON [dbo].[icheckvalues] ([icomponent_id], [ichecktype_id]);
GO
CREATE INDEX [idx_icalibrationvalue_icomponent_id] ON [dbo].[icalibrationvalue] ([icomponent_id], [icalibration_id]);
GO
CREATE INDEX [idx_icomponentextensionvalue_icomponent_id] ON [dbo].[icomponentextensionvalue] ([icomponent_id]);
GO
CREATE INDEX [idx_wheelhistory_ichassishistory_id] ON [dbo].[wheelhistory] ([ichassishistory_id]);
GO
CREATE INDEX [idx_wheelhistory_icomponent_id] ON [dbo].[wheelhistory] ([icomponent_id]);
GO
CREATE INDEX [idx_ipart_number] ON [dbo].[ipart] ([ipart_number]);
GO
CREATE INDEX [idx_ipart_ipartclass_id] ON [dbo].[ipart] ([ipartclass_id]);
GO
CREATE INDEX [idx_ilocation_parent_id] ON [dbo].[ilocation] ([ilocation_parent_id]);
GO
CREATE INDEX [idx_inote_parent] ON [dbo].[inote] ([inote_type], [inote_parent_id]);
GO
CREATE INDEX [idx_idocument_parent] ON [dbo].[idocument] ([idocument_type], [idocument_parent_id]);
GO
CREATE UNIQUE INDEX [idx_isettings_key] ON [dbo].[isettings] ([isettings_key]);
GO
CREATE INDEX [idx_user_login] ON [dbo].[user] ([user_login]);
GO
CREATE INDEX [idx_teamuser_logon] ON [dbo].[teamuser] ([logon]);
GO
CREATE INDEX [idx_ieventallocationchassis_ievent_id] ON [dbo].[ieventallocationchassis] ([ievent_id]);
GO
CREATE INDEX [idx_ieventallocationcomponent_chassis] ON [dbo].[ieventallocationcomponent] ([ieventallocationchassis_id]);
GO
CREATE INDEX [idx_ipoline_ipurchaseorder_id] ON [dbo].[ipoline] ([ipurchaseorder_id]);
GO
CREATE INDEX [idx_ireceivedcomponent_ipoline_id] ON [dbo].[ireceivedcomponent] ([ipoline_id]);
GO
CREATE INDEX [idx_faultcomponent_fault_id] ON [dbo].[faultcomponent] ([fault_id]);
GO
CREATE INDEX [idx_faulthistory_fault_id] ON [dbo].[faulthistory] ([fault_id]);
GO
CREATE INDEX [idx_audit_datetime] ON [dbo].[audit] ([datetime]);
GO
CREATE INDEX [idx_iwebhookevent_status] ON [dbo].[iwebhookevent] ([status]);
GO
