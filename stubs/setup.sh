#!/usr/bin/env bash
# Installs and starts what the stand-ins in stubs/ need; run as root, and again at no harm:
# gcc, pkg-config and GLib to build libkernel32.so; Debian's aiosmtpd as smtp.163.com on 127.0.0.1:25 with STARTTLS,
# its mail in the Maildir /var/mail/belrorex, under a self-signed certificate this machine trusts.
set -e
export DEBIAN_FRONTEND=noninteractive
apt-get update
apt-get install -y gcc pkg-config libglib2.0-dev python3-aiosmtpd openssl ca-certificates
cert=/usr/local/share/ca-certificates/smtp.163.com.crt
key=/etc/ssl/private/smtp.163.com.key
if [ ! -f "$cert" ]; then
    openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj /CN=smtp.163.com \
        -addext subjectAltName=DNS:smtp.163.com -keyout "$key" -out "$cert"
    update-ca-certificates
fi
grep -q '^127\.0\.0\.1 smtp\.163\.com$' /etc/hosts || echo '127.0.0.1 smtp.163.com' >> /etc/hosts
listening() { (exec 3<>/dev/tcp/127.0.0.1/25) 2>/dev/null; }
if ! listening; then
    nohup /usr/bin/python3 -m aiosmtpd -n -l 127.0.0.1:25 --tlscert "$cert" --tlskey "$key" \
        -c aiosmtpd.handlers.Mailbox /var/mail/belrorex > /var/log/belrorex-smtpd.log 2>&1 &
    for i in $(seq 50); do listening && break; sleep 0.2; done
    listening
fi
