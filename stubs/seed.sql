-- Stand-in start data: one company (two stores, an admin login, inventory, web items, open web orders) for a new WebOrderModule database.
-- Its web items are the products of the stand-in web stores (stubs/StoreServer): the same WebId and variant in the
-- AspDotNetStorefront store, the same SKU (and product ids, kept per site) in the two Api2Cart sites.
-- Load after Model/schema.sql. Logins: admin / admin (user); maintenance / MAINTENANCE_PASSWORD (service account the program uses for the model update).
-- Employee.password holds the lower-case hex SHA-256 of the password.

INSERT INTO companyinfo (companycode, companyname) VALUES (1, 'Harbor Outfitters');

INSERT INTO invgroup (invgroupid, companycode, displayname, iswebinventory, address1, city, state, zip) VALUES
 (1, 1, 'Main Street Store', true, '12 Main Street', 'Portland', 'ME', '04101'),
 (2, 1, 'Harbor Mall Store', true, '300 Harbor Mall', 'Bangor', 'ME', '04401');
INSERT INTO companylocation (locationid, companycode, invgroupid, storenum, name) VALUES
 (1, 1, 1, '1', 'Main Street Store'),
 (2, 1, 2, '2', 'Harbor Mall Store');

INSERT INTO employee (employeeid, companycode, username, password, firstname, lastname, inactive) VALUES
 (1, 1, 'admin', encode(sha256(convert_to('admin', 'UTF8')), 'hex'), 'Store', 'Admin', false),
 (2, 1, 'maintenance', encode(sha256(convert_to('MAINTENANCE_PASSWORD', 'UTF8')), 'hex'), 'Model', 'Maintenance', false);
INSERT INTO role (id, companycode, name) VALUES (1, 1, 'Administrator');
INSERT INTO employeerole (id, employeeid, roleid) VALUES (1, 1, 1);
INSERT INTO securityrights (id, name, description) VALUES
 (1, 'WebOrder - General - Assign Orders To Stores', 'Assign web orders to stores'),
 (2, 'WebOrder - General - Mass Mark WebOrders Shipped Admin', 'Mark many web orders shipped'),
 (3, 'Inventory - General - Add Inventory Item', 'Add inventory items'), (4, 'Inventory - General - Add Barcode', 'Add barcodes'),
 (5, 'Inventory - General - Serial Numbers', 'Serial numbers'), (6, 'Inventory - General - Build Break Kits', 'Build and break kits');
INSERT INTO rolerights (assignid, roleid, rightid) VALUES (1, 1, 1), (2, 1, 2), (3, 1, 3), (4, 1, 4), (5, 1, 5), (6, 1, 6);

INSERT INTO departments (departmentcode, companycode, description) VALUES ('APP', 1, 'Apparel'), ('ACC', 1, 'Accessories');
INSERT INTO categories (categorycode, companycode, description, departmentcode, inactive) VALUES
 ('TSH', 1, 'T-Shirts', 'APP', false), ('JKT', 1, 'Jackets', 'APP', false), ('HAT', 1, 'Hats', 'ACC', false), ('BAG', 1, 'Bags', 'ACC', false);
INSERT INTO subcategory (id, companycode, categorycode, description) VALUES (1, 1, 'TSH', 'Short sleeve'), (2, 1, 'JKT', 'Rain');
INSERT INTO zipcodes (id, companycode, city, state, zip) VALUES
 (1, 1, 'Portland', 'ME', '04101'), (2, 1, 'Boston', 'MA', '02108'), (3, 1, 'Burlington', 'VT', '05401');
INSERT INTO addresses (addressid, companycode, address1, address2, zipid) VALUES
 (1, 1, '5 Anchor Way', NULL, 3), (2, 1, '40 Beacon Street', 'Apt 2', 2), (3, 1, '9 Pine Road', NULL, 1), (4, 1, '77 Wharf Street', NULL, 1);
INSERT INTO vendor (vendorcode, companycode, name, addressid) VALUES ('ACME', 1, 'Acme Apparel Supply', 4), ('NORTH', 1, 'Northline Goods', NULL);

INSERT INTO api2cartcred (id, companycode, name, apikey, storekey, carttype, inactive) VALUES
 (1, 1, 'North Shop', 'A2C-TEST-API-KEY-0001', 'A2C-STORE-NORTH-1111', 'Magento1212', false),
 (2, 1, 'South Shop', 'A2C-TEST-API-KEY-0001', 'A2C-STORE-SOUTH-2222', 'Magento1212', false);
INSERT INTO invwebfield (id, companycode, itemnum, webid, variantid, webguid, webname, websku, webdescription, webprice, webqty, webcolor, websize,
                         isfeatured, ispublished, isshipseparately, requiresregistration, webistaxable, inactive, api2cartprodids) VALUES
 (1, 1, 1001, '101', '101', 'a1f0c6e2-0001-4c1e-9d01-000000000101', 'Harbor Logo Tee', 'TEE-NAV', 'Cotton tee with the harbor logo', 19.99, 14, 'Navy', 'M, L', true, true, false, false, true, false, '1,True,North Shop,101,False;2,True,South Shop,201,False'),
 (3, 1, 1004, '104', '104', 'a1f0c6e2-0004-4c1e-9d01-000000000104', 'Storm Rain Jacket', 'JKT-YEL-M', 'Waterproof rain jacket', 89.00, 5, 'Yellow', 'M', true, true, true, false, true, false, '1,True,North Shop,104,False;2,True,South Shop,204,False'),
 (4, 1, 1006, '106', '106', 'a1f0c6e2-0006-4c1e-9d01-000000000106', 'Deckhand Beanie', 'HAT-BEA-GRY', 'Knit beanie', 15.50, 20, 'Grey', '', false, true, false, false, true, false, '1,True,North Shop,106,False;2,True,South Shop,206,False'),
 (5, 1, 1008, '108', '108', 'a1f0c6e2-0008-4c1e-9d01-000000000108', 'Canvas Tote', 'BAG-TOT-NAT', 'Heavy canvas tote bag', 24.00, 8, 'Natural', '', false, true, false, false, true, false, '1,True,North Shop,108,False;2,True,South Shop,208,False'),
 (6, 1, 1009, '109', '109', 'a1f0c6e2-0009-4c1e-9d01-000000000109', 'Sea Duffel', 'BAG-DUF-BLU', 'Waxed canvas duffel', 64.00, 3, 'Blue', '', false, true, true, false, true, false, '1,True,North Shop,109,False;2,True,South Shop,209,False');

INSERT INTO inventory (itemnum, companycode, sku, description, description2, attribute, size, categorycode, departmentcode, subcategoryid, vendorcode,
                       iswebitem, iswebonly, inactive, invwebfieldid, cost, price, pricelevel1, pricelevel2) VALUES
 (1001, 1, 'TEE-NAV-M', 'Harbor Logo Tee', 'Navy cotton tee', 'Navy', 'M', 'TSH', 'APP', 1, 'ACME', true, false, false, 1, 7.50, 19.99, 18.99, 17.99),
 (1002, 1, 'TEE-NAV-L', 'Harbor Logo Tee', 'Navy cotton tee', 'Navy', 'L', 'TSH', 'APP', 1, 'ACME', true, false, false, 1, 7.50, 19.99, 18.99, 17.99),
 (1003, 1, 'TEE-WHT-M', 'Harbor Logo Tee', 'White cotton tee', 'White', 'M', 'TSH', 'APP', 1, 'ACME', false, false, false, NULL, 7.50, 19.99, 18.99, 17.99),
 (1004, 1, 'JKT-YEL-M', 'Storm Rain Jacket', 'Yellow rain jacket', 'Yellow', 'M', 'JKT', 'APP', 2, 'NORTH', true, false, false, 3, 38.00, 89.00, 84.00, 79.00),
 (1005, 1, 'JKT-YEL-L', 'Storm Rain Jacket', 'Yellow rain jacket', 'Yellow', 'L', 'JKT', 'APP', 2, 'NORTH', false, false, false, NULL, 38.00, 89.00, 84.00, 79.00),
 (1006, 1, 'HAT-BEA-GRY', 'Deckhand Beanie', 'Grey knit beanie', 'Grey', '', 'HAT', 'ACC', NULL, 'NORTH', true, false, false, 4, 5.25, 15.50, NULL, NULL),
 (1007, 1, 'HAT-CAP-NAV', 'Skipper Cap', 'Navy twill cap', 'Navy', '', 'HAT', 'ACC', NULL, 'NORTH', false, false, false, NULL, 6.00, 17.00, NULL, NULL),
 (1008, 1, 'BAG-TOT-NAT', 'Canvas Tote', 'Natural canvas tote', 'Natural', '', 'BAG', 'ACC', NULL, 'ACME', true, false, false, 5, 9.00, 24.00, NULL, NULL),
 (1009, 1, 'BAG-DUF-BLU', 'Sea Duffel', 'Blue waxed duffel', 'Blue', '', 'BAG', 'ACC', NULL, 'ACME', true, true, false, 6, 27.00, 64.00, NULL, NULL),
 (1010, 1, 'BAG-KEY-RED', 'Float Keychain', 'Red foam keychain', 'Red', '', 'BAG', 'ACC', NULL, 'ACME', false, false, false, NULL, 0.80, 4.00, NULL, NULL);
INSERT INTO barcodes (id, companycode, barcode, itemnum) VALUES (1, 1, '0012345010016', 1001), (2, 1, '0012345010023', 1002), (3, 1, '0012345010047', 1004);

INSERT INTO invstorequantity (id, companycode, itemnum, invgroupid, locationid, locationohqty, minqty, maxqty, inactive)
SELECT row_number() OVER (ORDER BY i.itemnum, g.invgroupid), 1, i.itemnum, g.invgroupid, g.invgroupid,
       CASE WHEN g.invgroupid = 1 THEN (i.itemnum % 7) + 4 ELSE (i.itemnum % 5) END, 0, 0, false
FROM inventory i CROSS JOIN invgroup g;

INSERT INTO weborderheader (id, companycode, ordernumber, orderguid, orderdate, webcustomerid, isassigned, isshipped, readytoship, invgroupid,
    shippingmethod, shippingcost, subtotal, tax, total, customername, customerphone, customeremail, customeraddress1, customeraddress2,
    customercity, customerstate, customerzip, customercountry, shippingaddressid, billingaddressid, shippingcustomername, shippingphone,
    billingcustomername, billingphone, locale, paymentmethod, cardtype, nameoncard, cardnumberlast4) VALUES
 (1, 1, '100231', '5b0e8f1c-1d2a-4f3b-8c11-000000100231', now() - interval '2 days', '501', false, false, false, NULL,
  'UPS Ground', 8.95, 59.97, 3.60, 72.52, 'Dana Whitcomb', '802-555-0141', 'dana.whitcomb@example.com', '5 Anchor Way', NULL,
  'Burlington', 'VT', '05401', 'United States', 1, 1, 'Dana Whitcomb', '802-555-0141', 'Dana Whitcomb', '802-555-0141', 'en-US', 'Credit Card', 'Visa', 'Dana Whitcomb', '4242'),
 (2, 1, '100232', '5b0e8f1c-1d2a-4f3b-8c11-000000100232', now() - interval '1 day', '502', false, false, false, NULL,
  'USPS Priority', 12.40, 153.00, 9.18, 174.58, 'Marcus Hale', '617-555-0177', 'marcus.hale@example.com', '40 Beacon Street', 'Apt 2',
  'Boston', 'MA', '02108', 'United States', 2, 2, 'Marcus Hale', '617-555-0177', 'Marcus Hale', '617-555-0177', 'en-US', 'Credit Card', 'MasterCard', 'Marcus Hale', '5454'),
 (3, 1, '100233', '5b0e8f1c-1d2a-4f3b-8c11-000000100233', now() - interval '3 hours', '503', true, false, false, 1,
  'UPS Ground', 6.50, 39.50, 2.37, 48.37, 'Priya Natarajan', '207-555-0102', 'priya.n@example.com', '9 Pine Road', NULL,
  'Portland', 'ME', '04101', 'United States', 3, 3, 'Priya Natarajan', '207-555-0102', 'Priya Natarajan', '207-555-0102', 'en-US', 'Credit Card', 'Visa', 'Priya Natarajan', '1881');
UPDATE weborderheader SET shippedvia = '' WHERE shippedvia IS NULL;

INSERT INTO weborderdetail (id, companycode, weborderheaderid, itemnum, invwebfieldid, productid, productsku, webname, description,
    chosencolor, chosensize, price, quantity, shippedqty, extprice) VALUES
 (1, 1, 1, 1001, 1, '101', 'TEE-NAV-M', 'Harbor Logo Tee Navy M', 'Harbor Logo Tee', 'Navy', 'M', 19.99, 2, 0, 39.98),
 (2, 1, 1, 1002, 1, '101', 'TEE-NAV-L', 'Harbor Logo Tee Navy L', 'Harbor Logo Tee', 'Navy', 'L', 19.99, 1, 0, 19.99),
 (3, 1, 2, 1004, 3, '104', 'JKT-YEL-M', 'Storm Rain Jacket Yellow M', 'Storm Rain Jacket', 'Yellow', 'M', 89.00, 1, 0, 89.00),
 (4, 1, 2, 1009, 6, '109', 'BAG-DUF-BLU', 'Sea Duffel Blue', 'Sea Duffel', 'Blue', NULL, 64.00, 1, 0, 64.00),
 (5, 1, 3, 1006, 4, '106', 'HAT-BEA-GRY', 'Deckhand Beanie Grey', 'Deckhand Beanie', 'Grey', NULL, 15.50, 1, 0, 15.50),
 (6, 1, 3, 1008, 5, '108', 'BAG-TOT-NAT', 'Canvas Tote Natural', 'Canvas Tote', 'Natural', NULL, 24.00, 1, 0, 24.00);

-- Identity sequences continue after the explicit ids above.
DO $$
DECLARE r record;
BEGIN
  FOR r IN SELECT table_name, column_name FROM information_schema.columns WHERE table_schema = current_schema() AND is_identity = 'YES' LOOP
    EXECUTE format('SELECT setval(pg_get_serial_sequence(%L, %L), coalesce((SELECT max(%I) FROM %I), 0) + 1, false)',
                   r.table_name, r.column_name, r.column_name, r.table_name);
  END LOOP;
END $$;
