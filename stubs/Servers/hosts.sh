#!/usr/bin/env bash
# Stand-in for the internet's name service, for the hosts that the code names: points each of them at this machine
# (one "127.0.0.1 <host>" line in /etc/hosts, added once; run as root). The FTP hosts stay off (their flags are off).
set -euo pipefail
for host in hostingkartinok.com sharing.example feedback.example www.google.com checkip.dyndns.org; do
    grep -qE "^127\.0\.0\.1[[:space:]]+$host\$" /etc/hosts || echo "127.0.0.1 $host" >> /etc/hosts
done
