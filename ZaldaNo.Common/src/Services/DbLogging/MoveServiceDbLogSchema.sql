-- Tables that MoveServiceDbLogging writes: one row per start, stop or transfer request, keyed by
-- Request_Id. Written so that both SQL Server and SQLite take it as one batch (no GO); ntext holds
-- the payloads, which may pass 4000 characters.
CREATE TABLE StartServiceLog (
    Request_Id nvarchar(50) NOT NULL,
    Request_Date datetime NOT NULL,
    Account_Number nvarchar(50) NULL,
    Premise_Id nvarchar(50) NULL,
    Can_Start_Service nvarchar(3) NULL,
    Cant_Start_Service_Reason ntext NULL,
    Schedule_Slot_Response ntext NULL,
    Create_Start_Service_Input ntext NULL,
    Create_Start_Service_Error ntext NULL,
    SAP_XMoveIn_Request ntext NULL,
    SAP_XMoveIn_Response ntext NULL,
    SAP_Exception_Type ntext NULL,
    SAP_Exception_Message ntext NULL
);
CREATE TABLE StopServiceLog (
    Request_Id nvarchar(50) NOT NULL,
    Request_Date datetime NOT NULL,
    Account_Number nvarchar(50) NULL,
    Can_Stop_Service nvarchar(3) NULL,
    Cant_Stop_Service_Reason ntext NULL,
    Schedule_Slot_Response ntext NULL,
    Create_Stop_Service_Input ntext NULL,
    Create_Stop_Service_Error ntext NULL,
    SAP_XMoveOut_Request ntext NULL,
    SAP_XMoveOut_Response ntext NULL,
    SAP_Exception_Type ntext NULL,
    SAP_Exception_Message ntext NULL
);
CREATE TABLE TransferServiceLog (
    Request_Id nvarchar(50) NOT NULL,
    Request_Date datetime NOT NULL,
    Current_Account_Number nvarchar(50) NULL,
    Can_Stop_Service nvarchar(3) NULL,
    Cant_Stop_Service_Reason ntext NULL,
    New_Account_Number nvarchar(50) NULL,
    New_Premise_Id nvarchar(50) NULL,
    Can_Start_Service nvarchar(3) NULL,
    Cant_Start_Service_Reason ntext NULL,
    Schedule_Slot_Response ntext NULL,
    Create_Transfer_Service_Input ntext NULL,
    Create_Transfer_Service_Error ntext NULL,
    SAP_XTransfer_Request ntext NULL,
    SAP_XTransfer_Response ntext NULL,
    SAP_Exception_Type ntext NULL,
    SAP_Exception_Message ntext NULL
);
