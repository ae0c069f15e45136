#!/bin/sh
# Builds the site in place: the stand-in controls into site/Bin, the database from db.sql (when
# site/App_Data/db.mdb is missing) and the upload folders with the other spellings the pages use.
set -e
cd "$(dirname "$0")/site"
mkdir -p Bin
mcs -target:library -r:System.Web -out:Bin/AspNetPager.dll ../stubs/AspNetPager.cs
mcs -target:library -r:System.Web -out:Bin/FredCK.FCKeditorV2.dll ../stubs/FCKeditor.cs
[ -f App_Data/db.mdb ] || sqlite3 App_Data/db.mdb < App_Data/db.sql
mkdir -p uploads/anli/small uploads/product/small uploads/magic uploads/links uploads/down uploads/sp UploadFile
ln -sfn uploads UpLoads
ln -sfn uploads Uploads
ln -sfn product uploads/Product
