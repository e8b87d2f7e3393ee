-- NV エディタ（067 PropEditorNVMainModel）のデータベース。列は PropEditorNVMainModel の SQL が読むもの。
-- 対応カメラ機種（LoadCamData）
CREATE TABLE t_models (
    id_models          INTEGER NOT NULL,  -- 録画装置 20001:NV300 20002:NV250
    id_version         INTEGER NOT NULL,  -- Define.NvRecVersion の値
    disporder          INTEGER NOT NULL,
    id_cam_models      INTEGER NOT NULL,  -- 設定ファイルに入るカメラ機種番号
    model_name         TEXT    NOT NULL,
    compression        TEXT    NOT NULL,  -- "H.264" / "M-JPEG"
    resolution         TEXT    NOT NULL,  -- 対応解像度（16 進のビット表 RecordingSettingDataClass.SETUP_CAM_SUPPORT_*）
    rate               INTEGER NOT NULL,  -- 最大レート（ips × 100）
    omni_mic           INTEGER NOT NULL,  -- 1:指向性マイク
    icon               INTEGER NOT NULL,
    default_resolution INTEGER NOT NULL,
    id_brand           INTEGER NOT NULL,
    facealm            INTEGER NOT NULL   -- 1:顔照合カメラ
);
-- 録画レート表（MakeRateComboData）
CREATE TABLE t_capacity (
    model_name  TEXT    NOT NULL,
    compression INTEGER NOT NULL,  -- 1:M-JPEG 2:H.264
    resolution  TEXT    NOT NULL,  -- 解像度の表示名
    ips1        INTEGER NOT NULL,
    ips3        INTEGER NOT NULL,
    ips5        INTEGER NOT NULL,
    ips10       INTEGER NOT NULL,
    ips15       INTEGER NOT NULL,
    ips30       INTEGER NOT NULL,
    ips60       INTEGER NOT NULL
);
-- 表示バージョン（GetDispVersion）
CREATE TABLE t_version (
    id_models  INTEGER NOT NULL,
    id_version INTEGER NOT NULL,
    ver_data   TEXT    NOT NULL
);
