#!/bin/sh
# ./run.sh start: builds both sites and serves them at http://127.0.0.1:8080/ (nginx, fastcgi-mono-server4),
#                 beside the local SMTP server on 127.0.0.1:25 that writes each message under .run/mail/new/.
# ./run.sh stop:  stops them.
# ./run.sh test:  builds, starts, runs the tests against the started sites, then stops.
set -e
cd "$(dirname "$0")"
root=$(pwd)

build() {
	dotnet build src/WebDemoRE -nologo -v q
	dotnet build src/9.0_UserGuide/RichTextEditor.WebDemoRE -nologo -v q
}

start() {
	mkdir -p .run
	rm -rf .run/mail
	/usr/bin/python3 -m aiosmtpd -n -l 127.0.0.1:25 -c aiosmtpd.handlers.Mailbox "$root/.run/mail" > .run/smtp.log 2>&1 &
	echo $! > .run/smtp.pid
	fastcgi-mono-server4 --applications="/WebDemoRE:$root/src/WebDemoRE,/UserGuide:$root/src/9.0_UserGuide/RichTextEditor.WebDemoRE" \
		--socket=tcp:127.0.0.1:9000 > .run/fastcgi.log 2>&1 &
	echo $! > .run/fastcgi.pid
	nginx -p "$root/.run" -c "$root/hosting/nginx.conf"
	for site in WebDemoRE/ClientAPI.aspx UserGuide/AllToolbars/AllToolbars.aspx; do
		for i in $(seq 120); do
			curl -sf -o /dev/null "http://127.0.0.1:8080/$site" && break
			sleep 1
		done
	done
	echo "Serving http://127.0.0.1:8080/WebDemoRE/ and http://127.0.0.1:8080/UserGuide/"
}

stop() {
	nginx -p "$root/.run" -c "$root/hosting/nginx.conf" -s stop 2>/dev/null || true
	for pid in .run/fastcgi.pid .run/smtp.pid; do
		[ -f $pid ] && kill $(cat $pid) 2>/dev/null || true
		rm -f $pid
	done
}

case "$1" in
	start) stop; build; start ;;
	stop) stop ;;
	test) stop; build; start; trap stop EXIT; dotnet test tests -nologo ;;
	*) echo "usage: $0 start|stop|test"; exit 2 ;;
esac
