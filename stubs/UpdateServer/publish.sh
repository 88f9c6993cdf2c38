#!/bin/sh
# Stand-in for the update server: publishes a version. Zips the contents of DIR into files/Update.zip
# (paths relative to DIR, unpacked into the program's folder) and writes files/updateservice.xml.
# Usage: publish.sh VERSION CONTENT DIR
set -e
files="$(cd "$(dirname "$0")" && pwd)/files"
rm -f "$files/Update.zip"
(cd "$3" && python3 -m zipfile -c "$files/Update.zip" *)
cat > "$files/updateservice.xml" <<XML
<?xml version="1.0" encoding="utf-8"?>
<!-- Stand-in for the update server: written by publish.sh -->
<Update>
  <LatestVersion>$1</LatestVersion>
  <UpdateUrl>http://127.0.0.1:8765/updateservice.xml</UpdateUrl>
  <UpdateFileUrl>http://127.0.0.1:8765/Update.zip</UpdateFileUrl>
  <UpdateFileSize>$(stat -c %s "$files/Update.zip")</UpdateFileSize>
  <UpdateContent>$2</UpdateContent>
  <LastPublishDate>$(date +%Y-%m-%d)</LastPublishDate>
</Update>
XML
