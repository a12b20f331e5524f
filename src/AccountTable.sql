CREATE TABLE AccountTable (
    AccountName TEXT NOT NULL,
    UserName    TEXT NOT NULL,
    Password    TEXT NOT NULL,
    SiteName    TEXT NOT NULL
);
