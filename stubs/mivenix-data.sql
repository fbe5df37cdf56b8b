INSERT INTO InstallationID (iid_installationId, iid_name, iid_portalUrl, iid_tag) VALUES ('6f1c2a3e-7d41-4b8a-9c55-2e0d8b7a1f30', 'Warehouse North', 'http://127.0.0.1:18421/licence', 'a3d9e2b4-5c6f-4e71-8a90-b1c2d3e4f506');
INSERT INTO Product (pro_tag, pro_conceptID, pro_activated) VALUES ('c1d2e3f4-a5b6-4c7d-8e9f-0a1b2c3d4e5f', NULL, 1);
INSERT INTO SyncQueue (syq_type, syq_operation, syq_data, syq_reason) VALUES ('Shipment', 'Insert', '{}', NULL), ('Actor', 'Update', '{}', NULL);
INSERT INTO Shipment (shi_tag, shi_dateUploaded) VALUES ('d4e5f6a7-b8c9-4d0e-9f1a-2b3c4d5e6f70', NULL), ('e5f6a7b8-c9d0-4e1f-8a2b-3c4d5e6f7081', '2026-11-30 10:00:00');
