-- Stand-in for the two ad servers' MySQL databases (landera_db on adserver.example,
-- picons on tool.popserver.example): their users, as src/Picons/App.config names them, and sample rows.
-- Loaded after db/*.sql; loading it again puts the sample rows back as they were.
CREATE USER IF NOT EXISTS 'landera_user'@'%' IDENTIFIED BY '<DB_PASSWORD>';
GRANT SELECT ON landera_db.* TO 'landera_user'@'%';
CREATE USER IF NOT EXISTS 'admin'@'%' IDENTIFIED BY '<PICONS_DB_PASSWORD>';
GRANT SELECT ON picons.* TO 'admin'@'%';

-- One tool: session key -> link_id 10 -> bid 30 / tid 40 -> the banner file served from stubs/www/banner.
DELETE FROM landera_db.dtb_ad_toollink;
INSERT INTO landera_db.dtb_ad_toollink (link_id, affiliate_id, session_key, del_flg)
    VALUES (10, 20, 'SAMPLE-SESSION-KEY', '0');
DELETE FROM landera_db.dtb_ad_tool;
INSERT INTO landera_db.dtb_ad_tool (link_id, bid, tid, text, del_flg) VALUES (10, 30, 40, 'PICONS', '0');
DELETE FROM landera_db.dtb_advertisement;
INSERT INTO landera_db.dtb_advertisement (advertisement_id, file_name, del_flg) VALUES (30, 'picons_banner.bmp', '0');

-- A pop-up for tools_id 1 (Resources._ToolID_Default), due every day; the rectangles fit the
-- 300x120 sample banner.
DELETE FROM picons.pop_info;
INSERT INTO picons.pop_info VALUES (
    1, '2000-01-01 00:00:00', 'Picons sample pop-up',
    'This row of pop_info is due every day. Click the title or this text to open the ad.',
    500, 8000, 500, 60000,
    1, 0, 1, 1, 1, 1, 1,
    12, 8, 260, 18,
    12, 38, 276, 72,
    276, 7,
    1, 1, 1, 1, 1, 1, 1);
