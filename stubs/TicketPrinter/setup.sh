#!/bin/sh
# Sets up the booth's default printer as a print-to-file queue "Tickets" (CUPS with the tofile backend):
# every ticket that the client prints lands in /var/spool/tickets. Run as root.
set -e
command -v cupsd >/dev/null || DEBIAN_FRONTEND=noninteractive apt-get install -y --no-install-recommends cups-daemon cups-client
install -m 0700 "$(dirname "$0")/tofile" /usr/lib/cups/backend/tofile
mkdir -p /var/spool/tickets
pgrep -x cupsd >/dev/null || cupsd
for i in 1 2 3 4 5; do lpstat -r >/dev/null 2>&1 && break; sleep 1; done
lpadmin -p Tickets -E -v tofile:/ -m raw 2>/dev/null
lpadmin -d Tickets
