#!/bin/sh
# Stand-in for the update server: serves files/ (updateservice.xml and the package Update.zip) on 127.0.0.1:8765, the address Update.cfg names.
exec python3 -m http.server 8765 --bind 127.0.0.1 --directory "$(dirname "$0")/files"
