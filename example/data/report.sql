-- Report data for the sample: contracts (data0) and their items (data1).
CREATE TABLE contract (id INTEGER PRIMARY KEY, code TEXT, name TEXT, amount REAL);
CREATE TABLE contract_item (id INTEGER PRIMARY KEY, contract_id INTEGER, item TEXT, qty INTEGER, price REAL);
INSERT INTO contract VALUES (1, 'HT-001', '办公楼改造', 120000), (2, 'HT-002', '道路养护', 56000);
INSERT INTO contract_item VALUES (1, 1, '水泥', 200, 350), (2, 1, '钢筋', 30, 4200), (3, 2, '沥青', 80, 700);
